/*
 * Writes one edited row of TempTravEnCours back to the database through the adapter's
 * UpdateCommand, in one call that carries both the row's new column values and the values it held
 * when it was read. Update fills the command's parameters by fixed position: the 45 new values
 * first, then the two non-optional original values, then an indicator and value pair for each of
 * the other 43 original columns. It then opens the command's connection if needed, runs the
 * command once, and closes the connection afterward only if it was closed on entry. The count that
 * ExecuteNonQuery reports is returned to the caller.
 */
namespace BillingDAO.DataSets.dsTempTravEnCoursTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TempTravEnCoursTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// DebuggerNonUserCodeAttribute makes the debugger step over this method by default, so a
        /// breakpoint inside it is needed to stop here. DataObjectMethodAttribute with Update and
        /// true marks this as the default update method, which data-source designers such as
        /// ObjectDataSource offer for this adapter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string ttcNoPoste, int ttcNoEnreg, global::System.Nullable<global::System.DateTime> ttcDateAffichee, global::System.Nullable<global::System.DateTime> ttcDateFacture, global::System.Nullable<global::System.DateTime> ttcMoisLigneFacture, global::System.Nullable<global::System.DateTime> ttcDateProduction, global::System.Nullable<global::System.DateTime> ttcMoisProduction, global::System.Nullable<global::System.DateTime> ttcMoisAffiche, string ttcLibelle, global::System.Nullable<float> ttcHeures, global::System.Nullable<float> ttcTaux, global::System.Nullable<float> ttcTecDebut, global::System.Nullable<float> ttcProdRealisee, global::System.Nullable<float> ttcFraisDebours, global::System.Nullable<float> ttcTotalAFacturer, global::System.Nullable<float> ttcCumul, global::System.Nullable<float> ttcFacturation, global::System.Nullable<float> ttcTecFin, global::System.Nullable<float> ttcTecFinAffiche, global::System.Nullable<global::System.DateTime> ttcMois, string ttcCodeEntite, string ttcCodeGroupe, string ttcCodeDossier, string ttcCodeMission, string ttcCodeMillesime, string ttcCodeCollabo, string ttcLibelleDossier, string ttcLibelleGroupe, string ttcLibelleMission, string ttcLibelleProduit, string ttcLibelleCollabo, string ttcQualifCollabo, string ttcOrigLigne, global::System.Nullable<int> ttcNoEnregProduction, string ttcTypeCatProduction, global::System.Nullable<float> ttcPrixUnitaireProduction, global::System.Nullable<float> ttcTecDebProduction, global::System.Nullable<float> ttcTecFinProduction, string ttcLibelleEntite, string ttcCodeQualifCollabo, global::System.Nullable<int> ttcNoEnregGrp, global::System.Nullable<int> ttcNoEnregMic, global::System.Nullable<int> ttcNoEnregMis, global::System.Nullable<int> ttcNoEnregDos, global::System.Nullable<int> ttcNoEnregPrdQualif, string Original_ttcNoPoste, int Original_ttcNoEnreg, global::System.Nullable<global::System.DateTime> Original_ttcDateAffichee, global::System.Nullable<global::System.DateTime> Original_ttcDateFacture, global::System.Nullable<global::System.DateTime> Original_ttcMoisLigneFacture, global::System.Nullable<global::System.DateTime> Original_ttcDateProduction, global::System.Nullable<global::System.DateTime> Original_ttcMoisProduction, global::System.Nullable<global::System.DateTime> Original_ttcMoisAffiche, string Original_ttcLibelle, global::System.Nullable<float> Original_ttcHeures, global::System.Nullable<float> Original_ttcTaux, global::System.Nullable<float> Original_ttcTecDebut, global::System.Nullable<float> Original_ttcProdRealisee, global::System.Nullable<float> Original_ttcFraisDebours, global::System.Nullable<float> Original_ttcTotalAFacturer, global::System.Nullable<float> Original_ttcCumul, global::System.Nullable<float> Original_ttcFacturation, global::System.Nullable<float> Original_ttcTecFin, global::System.Nullable<float> Original_ttcTecFinAffiche, global::System.Nullable<global::System.DateTime> Original_ttcMois, string Original_ttcCodeEntite, string Original_ttcCodeGroupe, string Original_ttcCodeDossier, string Original_ttcCodeMission, string Original_ttcCodeMillesime, string Original_ttcCodeCollabo, string Original_ttcLibelleDossier, string Original_ttcLibelleGroupe, string Original_ttcLibelleMission, string Original_ttcLibelleProduit, string Original_ttcLibelleCollabo, string Original_ttcQualifCollabo, string Original_ttcOrigLigne, global::System.Nullable<int> Original_ttcNoEnregProduction, string Original_ttcTypeCatProduction, global::System.Nullable<float> Original_ttcPrixUnitaireProduction, global::System.Nullable<float> Original_ttcTecDebProduction, global::System.Nullable<float> Original_ttcTecFinProduction, string Original_ttcLibelleEntite, string Original_ttcCodeQualifCollabo, global::System.Nullable<int> Original_ttcNoEnregGrp, global::System.Nullable<int> Original_ttcNoEnregMic, global::System.Nullable<int> Original_ttcNoEnregMis, global::System.Nullable<int> Original_ttcNoEnregDos, global::System.Nullable<int> Original_ttcNoEnregPrdQualif) {
            // ttcNoPoste is the only new value that may not be null. It throws before any
            // parameter is touched, so this failure leaves the command's parameters exactly as the
            // previous call left them.
            if ((ttcNoPoste == null)) {
                throw new global::System.ArgumentNullException("ttcNoPoste");
            }
            else {
                // Parameters are addressed by position, not by name. Reordering these assignments,
                // or the command's parameter list, would send each value to a different column.
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(ttcNoPoste));
            }
            // ttcNoEnreg has no null branch because int cannot be null. A caller that passes the
            // default 0 writes 0, never NULL.
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(ttcNoEnreg));
            // From here to index 44, each nullable new value follows one pattern. HasValue sends
            // the unwrapped value; otherwise DBNull.Value is sent, the object ADO.NET uses to
            // stand for database NULL.
            if ((ttcDateAffichee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(ttcDateAffichee.Value));
            }
            else {
                // With ttcDateAffichee empty, parameter 2 gets DBNull.Value, so the column is set
                // to NULL rather than left unchanged; this method cannot skip a column.
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            // Dates occupy indices 2 to 7 in the same order as the arguments. For example,
            // ttcDateFacture always lands at 3 and ttcMoisAffiche at 7.
            if ((ttcDateFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(ttcDateFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((ttcMoisLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(ttcMoisLigneFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((ttcDateProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(ttcDateProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((ttcMoisProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(ttcMoisProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((ttcMoisAffiche.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(ttcMoisAffiche.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            // String arguments use the reverse test, checking for null first. Only null becomes
            // DBNull.Value; an empty string is not null and is written as an empty string.
            if ((ttcLibelle == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(ttcLibelle));
            }
            // Indices 9 to 18 are float columns, cast back to float before boxing, so the
            // parameter receives a single-precision value. For example, a ttcHeures of 7.5 arrives
            // as the float 7.5, and an empty ttcHeures arrives as DBNull.Value.
            if ((ttcHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((float)(ttcHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            // For example, a caller that leaves ttcTaux empty sends DBNull.Value at index 10,
            // while a ttcTaux of 0 sends the float 0. NULL and zero therefore remain distinct in
            // the stored row.
            if ((ttcTaux.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((float)(ttcTaux.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((ttcTecDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((float)(ttcTecDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((ttcProdRealisee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((float)(ttcProdRealisee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((ttcFraisDebours.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((float)(ttcFraisDebours.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((ttcTotalAFacturer.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((float)(ttcTotalAFacturer.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((ttcCumul.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(ttcCumul.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((ttcFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((float)(ttcFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            // The float block continues in argument order. Moving any of ttcFacturation, ttcTecFin
            // or ttcTecFinAffiche in the signature without moving its index here would misroute
            // the value.
            if ((ttcTecFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((float)(ttcTecFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((ttcTecFinAffiche.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((float)(ttcTecFinAffiche.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            // ttcMois is the only date after index 7. It sits at 19, between the float block (9 to
            // 18) and the strings that start at 20, matching its place among the arguments.
            if ((ttcMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(ttcMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            // Indices 20 to 32 are thirteen strings, from ttcCodeEntite to ttcOrigLigne. Each maps
            // null to DBNull.Value, and none is required, unlike ttcNoPoste.
            if ((ttcCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(ttcCodeEntite));
            }
            if ((ttcCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(ttcCodeGroupe));
            }
            if ((ttcCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(ttcCodeDossier));
            }
            if ((ttcCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(ttcCodeMission));
            }
            if ((ttcCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(ttcCodeMillesime));
            }
            // ttcCodeCollabo at 25 is the last of the six code strings. The label strings that
            // follow, from 26 to 31, use the same null test.
            if ((ttcCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(ttcCodeCollabo));
            }
            if ((ttcLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(ttcLibelleDossier));
            }
            if ((ttcLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(ttcLibelleGroupe));
            }
            if ((ttcLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(ttcLibelleMission));
            }
            if ((ttcLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(ttcLibelleProduit));
            }
            if ((ttcLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(ttcLibelleCollabo));
            }
            if ((ttcQualifCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(ttcQualifCollabo));
            }
            // ttcOrigLigne at 32 closes the string run. From 33 to 44, ints, strings and floats
            // are interleaved, following the argument order.
            if ((ttcOrigLigne == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(ttcOrigLigne));
            }
            // Nullable ints are cast to int and boxed. A missing ttcNoEnregProduction becomes
            // DBNull.Value rather than 0, so a zero identifier and an absent one stay
            // distinguishable.
            if ((ttcNoEnregProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((int)(ttcNoEnregProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            // ttcTypeCatProduction at 34 is a string in the middle of the mixed block. It uses the
            // same null-to-DBNull rule as the earlier strings.
            if ((ttcTypeCatProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(ttcTypeCatProduction));
            }
            // Indices 35 to 37 are the three float values for ttcPrixUnitaireProduction,
            // ttcTecDebProduction and ttcTecFinProduction. Each is written as a float or as
            // DBNull.Value.
            if ((ttcPrixUnitaireProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((float)(ttcPrixUnitaireProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((ttcTecDebProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((float)(ttcTecDebProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((ttcTecFinProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((float)(ttcTecFinProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            // ttcLibelleEntite at 38 and ttcCodeQualifCollabo at 39 are the last two new strings.
            // Null becomes DBNull.Value; any other string, including an empty one, is written as
            // is.
            if ((ttcLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((string)(ttcLibelleEntite));
            }
            if ((ttcCodeQualifCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(ttcCodeQualifCollabo));
            }
            // Indices 40 to 44 are five nullable ints. ttcNoEnregPrdQualif at 44 is the last new
            // value, and the Original_ values begin at index 45.
            if ((ttcNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((int)(ttcNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((ttcNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((int)(ttcNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((ttcNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((int)(ttcNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((ttcNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((int)(ttcNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((ttcNoEnregPrdQualif.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((int)(ttcNoEnregPrdQualif.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            // The original ttcNoPoste is required, just like the new one. If it is null, the
            // method throws here after parameters 0 to 44 have already been overwritten, and the
            // command is never executed.
            if ((Original_ttcNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_ttcNoPoste");
            }
            else {
                // Original_ttcNoPoste at 45 and Original_ttcNoEnreg at 46 are the only originals
                // sent as a single value with no null indicator. The first has just been checked
                // for null, and the second is a plain int.
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(Original_ttcNoPoste));
            }
            this.Adapter.UpdateCommand.Parameters[46].Value = ((int)(Original_ttcNoEnreg));
            // Each of the remaining 43 original columns uses two consecutive parameters: the k-th
            // one, counted from zero, puts an indicator at 2k+47 and its value at 2k+48. For
            // example, Original_ttcDateAffichee is k = 0, so it uses 47 and 48.
            if ((Original_ttcDateAffichee.HasValue == true)) {
                // The indicator is 0 when the original has a value and 1 when it is null. This
                // carries nullness as an ordinary integer, separate from the value parameter,
                // which holds DBNull.Value whenever the original is null.
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(Original_ttcDateAffichee.Value));
            }
            else {
                // The null case sets both halves of the pair: the indicator to 1 and the value to
                // DBNull.Value. This way, no value from an earlier call survives in index 48.
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            // Original_ttcDateFacture is k = 1, so it uses 2*1+47 = 49 and 50. The other original
            // dates follow at k = 2 to 5, ending at 57 and 58.
            if ((Original_ttcDateFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(Original_ttcDateFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcMoisLigneFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(Original_ttcMoisLigneFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcDateProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(Original_ttcDateProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcMoisProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(Original_ttcMoisProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcMoisAffiche.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(Original_ttcMoisAffiche.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            // For strings, the test checks for null first, but the encoding is the same: null
            // gives indicator 1 and DBNull.Value, and anything else gives 0 and the string.
            // Original_ttcLibelle is k = 6, so it uses 2*6+47 = 59 and 60. An empty original
            // string counts as present, with indicator 0.
            if ((Original_ttcLibelle == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(Original_ttcLibelle));
            }
            // The original floats, from Original_ttcHeures (k = 7, at 61 and 62) to
            // Original_ttcTecFinAffiche (k = 16, at 79 and 80), are boxed directly from the float
            // inside the Nullable. The value parameter therefore gets the same single-precision
            // number the caller passed.
            if ((Original_ttcHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(Original_ttcHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcTaux.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(Original_ttcTaux.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            // For example, an Original_ttcTecDebut of 0 sends indicator 0 and value 0 at 65 and
            // 66, whereas an empty one sends indicator 1 and DBNull.Value. The two cases never
            // share the same pair.
            if ((Original_ttcTecDebut.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(Original_ttcTecDebut.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcProdRealisee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(Original_ttcProdRealisee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcFraisDebours.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(Original_ttcFraisDebours.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcTotalAFacturer.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(Original_ttcTotalAFacturer.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcCumul.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(Original_ttcCumul.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcFacturation.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(Original_ttcFacturation.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcTecFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(Original_ttcTecFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcTecFinAffiche.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(Original_ttcTecFinAffiche.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            // Original_ttcMois is k = 17, so its pair starts at 2*17+47 = 81. It is the last
            // original date, and string pairs start right after it at 83.
            if ((Original_ttcMois.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(Original_ttcMois.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            // Thirteen string pairs run from Original_ttcCodeEntite (k = 18, at 83 and 84) to
            // Original_ttcOrigLigne (k = 30, at 107 and 108). Each uses the null-first string
            // form.
            if ((Original_ttcCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(Original_ttcCodeEntite));
            }
            if ((Original_ttcCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(Original_ttcCodeGroupe));
            }
            if ((Original_ttcCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(Original_ttcCodeDossier));
            }
            if ((Original_ttcCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(Original_ttcCodeMission));
            }
            if ((Original_ttcCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(Original_ttcCodeMillesime));
            }
            if ((Original_ttcCodeCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(Original_ttcCodeCollabo));
            }
            // Original_ttcLibelleDossier is k = 24: 2*24+47 = 95 for the indicator, and 96 for the
            // value.
            if ((Original_ttcLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(Original_ttcLibelleDossier));
            }
            if ((Original_ttcLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(Original_ttcLibelleGroupe));
            }
            if ((Original_ttcLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(Original_ttcLibelleMission));
            }
            if ((Original_ttcLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(Original_ttcLibelleProduit));
            }
            if ((Original_ttcLibelleCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(Original_ttcLibelleCollabo));
            }
            if ((Original_ttcQualifCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(Original_ttcQualifCollabo));
            }
            if ((Original_ttcOrigLigne == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(Original_ttcOrigLigne));
            }
            // Original_ttcNoEnregProduction is k = 31, at 109 and 110, and is the first int pair.
            // A stored 0 is sent as indicator 0 with value 0, which stays distinct from a null
            // original sent as indicator 1.
            if ((Original_ttcNoEnregProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(Original_ttcNoEnregProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            // Original_ttcTypeCatProduction is a string pair at 111 and 112 (k = 32). The three
            // float pairs that follow run from 113 to 118.
            if ((Original_ttcTypeCatProduction == null)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(Original_ttcTypeCatProduction));
            }
            if ((Original_ttcPrixUnitaireProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(Original_ttcPrixUnitaireProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcTecDebProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(Original_ttcTecDebProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcTecFinProduction.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(Original_ttcTecFinProduction.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            // Original_ttcLibelleEntite (k = 36, at 119 and 120) and Original_ttcCodeQualifCollabo
            // (k = 37, at 121 and 122) are the last string pairs. The rest are ints.
            if ((Original_ttcLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(Original_ttcLibelleEntite));
            }
            if ((Original_ttcCodeQualifCollabo == null)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(Original_ttcCodeQualifCollabo));
            }
            // The five original int identifiers fill 123 to 132. Original_ttcNoEnregGrp is k = 38,
            // so it starts at 2*38+47 = 123.
            if ((Original_ttcNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(Original_ttcNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(Original_ttcNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(Original_ttcNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            if ((Original_ttcNoEnregDos.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(Original_ttcNoEnregDos.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            // Original_ttcNoEnregPrdQualif is k = 42, the last pair, at 2*42+47 = 131 and 132. The
            // command therefore needs at least 133 parameters in this exact order.
            if ((Original_ttcNoEnregPrdQualif.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(Original_ttcNoEnregPrdQualif.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                // Both branches of every test write their slots, so by this point each of indices
                // 0 to 132 has been assigned in this call. Nothing from a previous call remains in
                // the parameters.
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            // The entry state is saved before anything changes so that the finally block can
            // restore it. The method closes the connection only when it was Closed on entry.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the test masks the Open bit instead of comparing
            // for equality. A state that includes Open together with another flag, such as
            // Executing or Fetching, counts as already open and is not reopened.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Opening here lets the method work both with a connection the caller already
                // keeps open and with a closed one. The caller does not have to manage the
                // connection around a single call.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // For an UPDATE, ExecuteNonQuery returns the number of rows affected. A database
                // or provider error is thrown from this line, after the finally block below has
                // run.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // Closing only when the entry state was Closed keeps a caller's open connection
                // open. Because this sits in finally, a connection opened by this method is closed
                // even when ExecuteNonQuery throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // The row count is returned unchanged; this method does not check it, so the caller
            // decides what 0, or more than 1, means.
            return returnValue;
        }
    }
}
#pragma warning restore 1591
