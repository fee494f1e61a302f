/*
 * Sends one row's changes to the database by filling every parameter of the adapter's
 * UpdateCommand and running that command once, returning the count ExecuteNonQuery reports. Update
 * writes 157 positional parameters in a fixed order. Indexes 0 to 52 take the new values. Indexes
 * 53 and 54 take the two non-nullable previous values. Indexes 55 to 156 take a 0/1 flag and a
 * value for each remaining previous value. Null references and empty Nullable values become
 * DBNull.Value, except tsyNoPoste and Original_tsyNoPoste, which throw ArgumentNullException. The
 * connection the command uses is opened only when it is not already open, and it is closed
 * afterwards only if it started closed.
 */
namespace BillingDAO.DataSets.dsTempSyntheseTableAdapters
{
    public partial class TempSyntheseTableAdapter : global::System.ComponentModel.Component
        {
            
            /// <summary>
            /// DebuggerNonUserCode lets the debugger step over this method when only user code is
            /// being debugged. DataObjectMethod with Update and true marks this overload as the
            /// default update method that data-source designers offer for the component.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
            [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
            public virtual int Update(string tsyNoPoste, int tsyNoEnreg, string tsyCodeEntite, string tsyCodeMission, string tsyCodeMillesime, string tsyLibelleMission, string tsyLibelleEntite, string tsyLibelleDetail, string tsyCodeDetail, global::System.Nullable<float> tsySomJanvier, global::System.Nullable<float> tsySomFevrier, global::System.Nullable<float> tsySomMars, global::System.Nullable<float> tsySomAvril, global::System.Nullable<float> tsySomMai, global::System.Nullable<float> tsySomJuin, global::System.Nullable<float> tsySomJuillet, global::System.Nullable<float> tsySomAout, global::System.Nullable<float> tsySomSeptembre, global::System.Nullable<float> tsySomOctobre, global::System.Nullable<float> tsySomNovembre, global::System.Nullable<float> tsySomDecembre, global::System.Nullable<float> tsySomTotalPerActuelle, global::System.Nullable<System.DateTime> tsyDateDebut, global::System.Nullable<System.DateTime> tsyDateFin, string tsyTypeInformation, string tsyNameJanvier, string tsyNameFevrier, string tsyNameMars, string tsyNameAvril, string tsyNameMai, string tsyNameJuin, string tsyNameJuillet, string tsyNameAout, string tsyNameSeptembre, string tsyNameOctobre, string tsyNameNovembre, string tsyNameDecembre, string tsyAnneeJanvier, string tsyAnneeFevrier, string tsyAnneeMars, string tsyAnneeAvril, string tsyAnneeMai, string tsyAnneeJuin, string tsyAnneeJuillet, string tsyAnneeAout, string tsyAnneeSeptembre, string tsyAnneeOctobre, string tsyAnneeNovembre, string tsyAnneeDecembre, global::System.Nullable<int> tsyNoEnregGrp, global::System.Nullable<int> tsyNoEnregMic, global::System.Nullable<int> tsyNoEnregMis, global::System.Nullable<int> tsyNoEnregPrd, string Original_tsyNoPoste, int Original_tsyNoEnreg, string Original_tsyCodeEntite, string Original_tsyCodeMission, string Original_tsyCodeMillesime, string Original_tsyLibelleMission, string Original_tsyLibelleEntite, string Original_tsyLibelleDetail, string Original_tsyCodeDetail, global::System.Nullable<float> Original_tsySomJanvier, global::System.Nullable<float> Original_tsySomFevrier, global::System.Nullable<float> Original_tsySomMars, global::System.Nullable<float> Original_tsySomAvril, global::System.Nullable<float> Original_tsySomMai, global::System.Nullable<float> Original_tsySomJuin, global::System.Nullable<float> Original_tsySomJuillet, global::System.Nullable<float> Original_tsySomAout, global::System.Nullable<float> Original_tsySomSeptembre, global::System.Nullable<float> Original_tsySomOctobre, global::System.Nullable<float> Original_tsySomNovembre, global::System.Nullable<float> Original_tsySomDecembre, global::System.Nullable<float> Original_tsySomTotalPerActuelle, global::System.Nullable<System.DateTime> Original_tsyDateDebut, global::System.Nullable<System.DateTime> Original_tsyDateFin, string Original_tsyTypeInformation, string Original_tsyNameJanvier, string Original_tsyNameFevrier, string Original_tsyNameMars, string Original_tsyNameAvril, string Original_tsyNameMai, string Original_tsyNameJuin, string Original_tsyNameJuillet, string Original_tsyNameAout, string Original_tsyNameSeptembre, string Original_tsyNameOctobre, string Original_tsyNameNovembre, string Original_tsyNameDecembre, string Original_tsyAnneeJanvier, string Original_tsyAnneeFevrier, string Original_tsyAnneeMars, string Original_tsyAnneeAvril, string Original_tsyAnneeMai, string Original_tsyAnneeJuin, string Original_tsyAnneeJuillet, string Original_tsyAnneeAout, string Original_tsyAnneeSeptembre, string Original_tsyAnneeOctobre, string Original_tsyAnneeNovembre, string Original_tsyAnneeDecembre, global::System.Nullable<int> Original_tsyNoEnregGrp, global::System.Nullable<int> Original_tsyNoEnregMic, global::System.Nullable<int> Original_tsyNoEnregMis, global::System.Nullable<int> Original_tsyNoEnregPrd) {
                // tsyNoPoste is the only new value that rejects null. It is checked before any
                // parameter is assigned, so a throw here leaves every parameter holding whatever
                // the previous call put there.
                if ((tsyNoPoste == null)) {
                    throw new global::System.ArgumentNullException("tsyNoPoste");
                }
                else {
                    // Parameters are addressed by position, not by name, so index 0 must be the
                    // command's first parameter. Inserting a column into the command shifts every
                    // later index, and every assignment in this method would have to move with it.
                    this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tsyNoPoste));
                }
                // tsyNoEnreg is a plain int, so it can never become DBNull. A value of 0 is
                // written as 0 like any other number and is not treated as missing.
                this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(tsyNoEnreg));
                // Optional strings turn a null reference into DBNull.Value, which is how ADO.NET
                // parameters carry SQL NULL. An empty string is not null: "" is sent as an empty
                // string, while null is sent as NULL.
                if ((tsyCodeEntite == null)) {
                    this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(tsyCodeEntite));
                }
                // Index 3 follows the same rule. The order of these blocks is the order of the
                // new-value arguments in the signature, which is the positional order the command
                // receives them in.
                if ((tsyCodeMission == null)) {
                    this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(tsyCodeMission));
                }
                // The optional strings from tsyCodeEntite at index 2 to tsyCodeDetail at index 8
                // are handled independently, so any mix of null and non-null values is accepted.
                if ((tsyCodeMillesime == null)) {
                    this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(tsyCodeMillesime));
                }
                // tsyLibelleMission at index 5 is not checked against tsyCodeMission. A code may
                // be sent with a null label, or a label with a null code.
                if ((tsyLibelleMission == null)) {
                    this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(tsyLibelleMission));
                }
                // No length limit or trimming is applied in this method. Each string is passed to
                // its parameter exactly as received, including leading or trailing spaces.
                if ((tsyLibelleEntite == null)) {
                    this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(tsyLibelleEntite));
                }
                if ((tsyLibelleDetail == null)) {
                    this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(tsyLibelleDetail));
                }
                // tsyCodeDetail at index 8 ends the run of leading strings. Index 9 starts the
                // numeric values.
                if ((tsyCodeDetail == null)) {
                    this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(tsyCodeDetail));
                }
                // Nullable floats are tested with HasValue, which puts the present-value branch
                // first, the reverse of the string blocks, but the mapping is the same: a value
                // goes in as a float and an empty Nullable becomes DBNull. A float keeps about
                // seven significant digits, so an amount of 12345678.9 that the caller narrows to
                // float arrives here as 12345679.
                if ((tsySomJanvier.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[9].Value = ((float)(tsySomJanvier.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
                }
                // Each tsySom value takes the index after the previous one. tsySomJanvier is 9,
                // tsySomFevrier is 10, and the run ends with tsySomDecembre at 20.
                if ((tsySomFevrier.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[10].Value = ((float)(tsySomFevrier.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
                }
                if ((tsySomMars.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[11].Value = ((float)(tsySomMars.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
                }
                if ((tsySomAvril.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[12].Value = ((float)(tsySomAvril.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
                }
                if ((tsySomMai.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[13].Value = ((float)(tsySomMai.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
                }
                if ((tsySomJuin.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[14].Value = ((float)(tsySomJuin.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
                }
                // Zero counts as a value, not as missing. tsySomJuillet = 0f has HasValue true and
                // is written as 0, and only a null Nullable produces DBNull.
                if ((tsySomJuillet.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(tsySomJuillet.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
                }
                if ((tsySomAout.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[16].Value = ((float)(tsySomAout.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
                }
                // Negative and non-finite floats are not filtered. float.NaN, for instance, has
                // HasValue true and is assigned to the parameter like any other value.
                if ((tsySomSeptembre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[17].Value = ((float)(tsySomSeptembre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
                }
                if ((tsySomOctobre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[18].Value = ((float)(tsySomOctobre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
                }
                if ((tsySomNovembre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[19].Value = ((float)(tsySomNovembre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
                }
                // tsySomDecembre at index 20 is the last of the twelve per-month sums.
                if ((tsySomDecembre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[20].Value = ((float)(tsySomDecembre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
                }
                // The total at index 21 is taken as given. Nothing here adds up the twelve sums or
                // checks that this value equals their sum, so the caller decides what it holds.
                if ((tsySomTotalPerActuelle.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[21].Value = ((float)(tsySomTotalPerActuelle.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
                }
                // The date is boxed as object without conversion. Every DateTime value, including
                // DateTime.MinValue, is passed through, and only an empty Nullable becomes DBNull.
                if ((tsyDateDebut.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(tsyDateDebut.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
                }
                // No check ties tsyDateFin at index 23 to tsyDateDebut at index 22. An end date
                // earlier than the start date is sent unchanged.
                if ((tsyDateFin.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[23].Value = ((object)(tsyDateFin.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
                }
                // tsyTypeInformation at index 24 sits between the dates and the name strings. It
                // follows the same null-to-DBNull rule as the other optional strings.
                if ((tsyTypeInformation == null)) {
                    this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(tsyTypeInformation));
                }
                // The twelve tsyName strings fill indexes 25 to 36 in argument order. Each one
                // becomes DBNull on its own, so any subset of them can be left null.
                if ((tsyNameJanvier == null)) {
                    this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(tsyNameJanvier));
                }
                if ((tsyNameFevrier == null)) {
                    this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(tsyNameFevrier));
                }
                if ((tsyNameMars == null)) {
                    this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(tsyNameMars));
                }
                if ((tsyNameAvril == null)) {
                    this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(tsyNameAvril));
                }
                if ((tsyNameMai == null)) {
                    this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(tsyNameMai));
                }
                if ((tsyNameJuin == null)) {
                    this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(tsyNameJuin));
                }
                if ((tsyNameJuillet == null)) {
                    this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(tsyNameJuillet));
                }
                if ((tsyNameAout == null)) {
                    this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(tsyNameAout));
                }
                if ((tsyNameSeptembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(tsyNameSeptembre));
                }
                if ((tsyNameOctobre == null)) {
                    this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(tsyNameOctobre));
                }
                if ((tsyNameNovembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[35].Value = ((string)(tsyNameNovembre));
                }
                if ((tsyNameDecembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(tsyNameDecembre));
                }
                // The twelve tsyAnnee values are strings and fill indexes 37 to 48. No parsing or
                // range check happens here, so the text is sent exactly as given.
                if ((tsyAnneeJanvier == null)) {
                    this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[37].Value = ((string)(tsyAnneeJanvier));
                }
                if ((tsyAnneeFevrier == null)) {
                    this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[38].Value = ((string)(tsyAnneeFevrier));
                }
                if ((tsyAnneeMars == null)) {
                    this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(tsyAnneeMars));
                }
                if ((tsyAnneeAvril == null)) {
                    this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(tsyAnneeAvril));
                }
                if ((tsyAnneeMai == null)) {
                    this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(tsyAnneeMai));
                }
                if ((tsyAnneeJuin == null)) {
                    this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(tsyAnneeJuin));
                }
                if ((tsyAnneeJuillet == null)) {
                    this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(tsyAnneeJuillet));
                }
                if ((tsyAnneeAout == null)) {
                    this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(tsyAnneeAout));
                }
                if ((tsyAnneeSeptembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(tsyAnneeSeptembre));
                }
                if ((tsyAnneeOctobre == null)) {
                    this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(tsyAnneeOctobre));
                }
                if ((tsyAnneeNovembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(tsyAnneeNovembre));
                }
                // tsyAnneeDecembre at index 48 ends the string groups. Only the four nullable ints
                // remain among the new values.
                if ((tsyAnneeDecembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(tsyAnneeDecembre));
                }
                // The four tsyNoEnreg values suffixed Grp, Mic, Mis and Prd take indexes 49 to 52.
                // An empty Nullable<int> becomes DBNull, while 0 is written as the number 0.
                if ((tsyNoEnregGrp.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[49].Value = ((int)(tsyNoEnregGrp.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
                }
                if ((tsyNoEnregMic.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[50].Value = ((int)(tsyNoEnregMic.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
                }
                if ((tsyNoEnregMis.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[51].Value = ((int)(tsyNoEnregMis.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
                }
                // Index 52 is the last new value. The previous values start at 53 and repeat the
                // same column order.
                if ((tsyNoEnregPrd.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[52].Value = ((int)(tsyNoEnregPrd.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
                }
                // Unlike the earlier check, this one fires after indexes 0 to 52 already hold this
                // call's new values. Those assignments are not undone, but the command has not
                // been executed and the connection has not been touched.
                if ((Original_tsyNoPoste == null)) {
                    throw new global::System.ArgumentNullException("Original_tsyNoPoste");
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[53].Value = ((string)(Original_tsyNoPoste));
                }
                // Like tsyNoEnreg, this previous value is a plain int, so it takes a single index
                // with no flag beside it. Index 54 is the last single-slot parameter.
                this.Adapter.UpdateCommand.Parameters[54].Value = ((int)(Original_tsyNoEnreg));
                // From here on each nullable previous value fills two slots: a flag at the lower
                // index and the value just after it. The flag is 1 when the previous value is null
                // and 0 otherwise. In SQL a comparison with NULL is never true, so the flag gives
                // the command a separate, non-null way to state that the stored value was null.
                // Worked case: Original_tsyCodeEntite = null gives 55 = 1 and 56 = DBNull, while
                // "AB" gives 55 = 0 and 56 = "AB".
                if ((Original_tsyCodeEntite == null)) {
                    this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
                }
                else {
                    // The flags are boxed int constants, not bool. The value 0 means a previous
                    // value is present, and the string then sits in the next index.
                    this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[56].Value = ((string)(Original_tsyCodeEntite));
                }
                // Each string pair up to Original_tsyCodeDetail takes the next two indexes, flag
                // first. Original_tsyCodeMission uses 57 and 58.
                if ((Original_tsyCodeMission == null)) {
                    this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(Original_tsyCodeMission));
                }
                if ((Original_tsyCodeMillesime == null)) {
                    this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(Original_tsyCodeMillesime));
                }
                // Pairs follow a fixed formula. Counting Original_tsyCodeEntite as k = 0, the k-th
                // nullable previous value uses flag 55 + 2k and value 56 + 2k.
                // Original_tsyLibelleMission is k = 3, which gives 61 and 62.
                if ((Original_tsyLibelleMission == null)) {
                    this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[62].Value = ((string)(Original_tsyLibelleMission));
                }
                if ((Original_tsyLibelleEntite == null)) {
                    this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(Original_tsyLibelleEntite));
                }
                if ((Original_tsyLibelleDetail == null)) {
                    this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(Original_tsyLibelleDetail));
                }
                // Original_tsyCodeDetail is k = 6, so it uses 67 and 68. An empty string still
                // counts as present, giving flag 0 and value "".
                if ((Original_tsyCodeDetail == null)) {
                    this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(Original_tsyCodeDetail));
                }
                // For Nullable previous values the branches are ordered with the present value
                // first, but the meaning does not change: HasValue gives flag 0 and the value, and
                // an empty Nullable gives flag 1 and DBNull. The float cast keeps single
                // precision, so a previous amount of 0.1 narrowed to float is sent as
                // 0.100000001490116…
                if ((Original_tsySomJanvier.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[70].Value = ((float)(Original_tsySomJanvier.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomFevrier.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[72].Value = ((float)(Original_tsySomFevrier.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomMars.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[74].Value = ((float)(Original_tsySomMars.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomAvril.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[76].Value = ((float)(Original_tsySomAvril.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
                }
                // Original_tsySomMai is k = 11 in the pair formula: 55 + 22 = 77 for its flag and
                // 78 for its value.
                if ((Original_tsySomMai.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[78].Value = ((float)(Original_tsySomMai.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomJuin.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[80].Value = ((float)(Original_tsySomJuin.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomJuillet.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[82].Value = ((float)(Original_tsySomJuillet.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomAout.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[84].Value = ((float)(Original_tsySomAout.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomSeptembre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[86].Value = ((float)(Original_tsySomSeptembre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomOctobre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[88].Value = ((float)(Original_tsySomOctobre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomNovembre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[90].Value = ((float)(Original_tsySomNovembre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
                }
                if ((Original_tsySomDecembre.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[92].Value = ((float)(Original_tsySomDecembre.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
                }
                // The previous total is k = 19, so it uses 93 and 94. Like the new total, it is
                // independent of the twelve previous month sums.
                if ((Original_tsySomTotalPerActuelle.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[94].Value = ((float)(Original_tsySomTotalPerActuelle.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
                }
                // Previous dates are boxed as object the same way as the new dates. An empty
                // Nullable gives flag 1 at 95 and DBNull at 96.
                if ((Original_tsyDateDebut.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(Original_tsyDateDebut.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
                }
                if ((Original_tsyDateFin.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(Original_tsyDateFin.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
                }
                // With Original_tsyTypeInformation the string form returns, so the null branch
                // comes first again. The flag values keep the same meaning: 1 for null, 0 for
                // present.
                if ((Original_tsyTypeInformation == null)) {
                    this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[100].Value = ((string)(Original_tsyTypeInformation));
                }
                // The twelve previous tsyName strings fill 101 to 124, two slots each.
                // Original_tsyNameJanvier is k = 23: 55 + 46 = 101.
                if ((Original_tsyNameJanvier == null)) {
                    this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[102].Value = ((string)(Original_tsyNameJanvier));
                }
                if ((Original_tsyNameFevrier == null)) {
                    this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[104].Value = ((string)(Original_tsyNameFevrier));
                }
                if ((Original_tsyNameMars == null)) {
                    this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[106].Value = ((string)(Original_tsyNameMars));
                }
                if ((Original_tsyNameAvril == null)) {
                    this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(Original_tsyNameAvril));
                }
                if ((Original_tsyNameMai == null)) {
                    this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[110].Value = ((string)(Original_tsyNameMai));
                }
                if ((Original_tsyNameJuin == null)) {
                    this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[112].Value = ((string)(Original_tsyNameJuin));
                }
                if ((Original_tsyNameJuillet == null)) {
                    this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[114].Value = ((string)(Original_tsyNameJuillet));
                }
                if ((Original_tsyNameAout == null)) {
                    this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[116].Value = ((string)(Original_tsyNameAout));
                }
                if ((Original_tsyNameSeptembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[118].Value = ((string)(Original_tsyNameSeptembre));
                }
                if ((Original_tsyNameOctobre == null)) {
                    this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[120].Value = ((string)(Original_tsyNameOctobre));
                }
                if ((Original_tsyNameNovembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[122].Value = ((string)(Original_tsyNameNovembre));
                }
                if ((Original_tsyNameDecembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[124].Value = ((string)(Original_tsyNameDecembre));
                }
                // The twelve previous tsyAnnee strings fill 125 to 148. Each flag tracks only its
                // own value, so mixed nulls across months are encoded independently.
                if ((Original_tsyAnneeJanvier == null)) {
                    this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[126].Value = ((string)(Original_tsyAnneeJanvier));
                }
                if ((Original_tsyAnneeFevrier == null)) {
                    this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[128].Value = ((string)(Original_tsyAnneeFevrier));
                }
                if ((Original_tsyAnneeMars == null)) {
                    this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[130].Value = ((string)(Original_tsyAnneeMars));
                }
                if ((Original_tsyAnneeAvril == null)) {
                    this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[132].Value = ((string)(Original_tsyAnneeAvril));
                }
                if ((Original_tsyAnneeMai == null)) {
                    this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[134].Value = ((string)(Original_tsyAnneeMai));
                }
                if ((Original_tsyAnneeJuin == null)) {
                    this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[136].Value = ((string)(Original_tsyAnneeJuin));
                }
                if ((Original_tsyAnneeJuillet == null)) {
                    this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[138].Value = ((string)(Original_tsyAnneeJuillet));
                }
                if ((Original_tsyAnneeAout == null)) {
                    this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[140].Value = ((string)(Original_tsyAnneeAout));
                }
                if ((Original_tsyAnneeSeptembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[142].Value = ((string)(Original_tsyAnneeSeptembre));
                }
                if ((Original_tsyAnneeOctobre == null)) {
                    this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[144].Value = ((string)(Original_tsyAnneeOctobre));
                }
                if ((Original_tsyAnneeNovembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[146].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[146].Value = ((string)(Original_tsyAnneeNovembre));
                }
                if ((Original_tsyAnneeDecembre == null)) {
                    this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[148].Value = global::System.DBNull.Value;
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[148].Value = ((string)(Original_tsyAnneeDecembre));
                }
                // The four previous nullable ints fill 149 to 156. As with the new values, 0 is a
                // present value with flag 0, and only an empty Nullable sets flag 1.
                if ((Original_tsyNoEnregGrp.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[150].Value = ((int)(Original_tsyNoEnregGrp.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[150].Value = global::System.DBNull.Value;
                }
                if ((Original_tsyNoEnregMic.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[152].Value = ((int)(Original_tsyNoEnregMic.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[152].Value = global::System.DBNull.Value;
                }
                if ((Original_tsyNoEnregMis.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[154].Value = ((int)(Original_tsyNoEnregMis.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[154].Value = global::System.DBNull.Value;
                }
                // This is pair k = 50, at indexes 155 and 156, so the command's parameter
                // collection must hold at least 157 entries. An index past the end of the
                // collection raises an exception before the command runs.
                if ((Original_tsyNoEnregPrd.HasValue == true)) {
                    this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[156].Value = ((int)(Original_tsyNoEnregPrd.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[156].Value = global::System.DBNull.Value;
                }
                // The state is recorded before any change so that the finally block can put the
                // connection back the way the caller left it.
                global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
                // ConnectionState is a flags enumeration, so the Open bit is tested with a bitwise
                // AND rather than by equality. A connection that is already open is reused as is.
                if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                            != global::System.Data.ConnectionState.Open)) {
                    // Opening happens only after all 157 parameters are set, so an argument that
                    // throws never leaves a connection opened by this call.
                    this.Adapter.UpdateCommand.Connection.Open();
                }
                // The try/finally makes the close below run whether ExecuteNonQuery returns or
                // throws. Any exception still propagates to the caller.
                try {
                    // ExecuteNonQuery runs the command once with every parameter as set above. No
                    // result rows are read, only the affected-row count.
                    int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                    return returnValue;
                }
                finally {
                    // The connection is closed only when it was Closed before the call. A
                    // connection the caller had already opened stays open, so callers that hold a
                    // connection across several calls keep control of it.
                    if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                        this.Adapter.UpdateCommand.Connection.Close();
                    }
                }
            }
        }
}
