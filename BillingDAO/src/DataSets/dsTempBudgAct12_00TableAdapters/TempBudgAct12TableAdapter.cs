/*
 * Copies one row's arguments into the adapter's insert command by position and runs that command
 * once, returning what ExecuteNonQuery reports. Two string arguments are mandatory and throw if
 * null. The integer tucNoEnreg is sent as given. Every other argument becomes DBNull.Value when it
 * is null or has no value. The command's connection is shared state: the method opens it only when
 * it is not already open, and closes it afterwards only if it had found it Closed. A caller that
 * opens the connection itself therefore keeps it open across several calls. Values are bound by
 * index, not by name, so the argument order must stay aligned with the order of the command's
 * parameter collection.
 */
namespace BillingDAO.DataSets.dsTempBudgAct12_00TableAdapters {
    public partial class TempBudgAct12TableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// DataObjectMethodAttribute with Insert and true marks this method as the default insert
        /// method for designers and data sources that discover data object methods through
        /// System.ComponentModel. DebuggerNonUserCodeAttribute makes a debugger with Just My Code
        /// step over the method's body.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string tucNoPoste, string tucCodeApplication, int tucNoEnreg, string tucCodeMillesime, string tucCodeMission, string tucCodeGroupe, string tucCodeEntite, string tucCodeDossier, string tucCodeProduit, string tucCodeCollabo1, System.Nullable<System.DateTime> tucDateDeb, System.Nullable<System.DateTime> tucDateFin, System.Nullable<float> tucDureeMinutesTotal, System.Nullable<float> tucCalc1DureeJours, System.Nullable<System.DateTime> tucCalc1DureeHeure, System.Nullable<float> tucCalc2DureeMinutes, System.Nullable<float> tucCalc2DureeHeures, string tucCalc2HourMinChaine, string tucLibelleEntite, string tucLibelleCollabo1, string tucLibelleDossier, string tucLibelleGroupe, string tucLibelleProduit, string tucLibelleMission, string tucDosResponsableEntreprise, string tucDosRaisonSociale, string tucDosFormeJuridique, string tucDosAdresse1, string tucDosAdresse2, string tucDosAdresse3, string tucDosCodePostal, string tucDosCommune, string tucDosTelephone, string tucDosResponsableEntrepriseDossier, string tucDosEmail, string tucDosLibelleRespDossier, string tucLibelleExpComptSign, string tucAdrAdresse1, string tucAdrAdresse2, string tucAdrAdresse3, string tucAdrCodePostal, string tucAdrCommune, System.Nullable<System.DateTime> tucDureeHeureColDteDosMisAct, string tucCodeFrequence, string tucLibelleFrequence, System.Nullable<float> tucDureeMinutesTotFreq, string tucDureeTotCollabo1Chaine, string tucDureeTotDossierChaine, System.Nullable<System.DateTime> tucDateDebFrm, System.Nullable<System.DateTime> tucDateFinFrm, string tucCalc3HourMinChaine, string tucDureeTotGeneralChaine, System.Nullable<float> tucDureeMinutesClotTotal, System.Nullable<float> tucDureeMinutesReportTotal, System.Nullable<int> tucQuantieme, string tucTypeGestionBudgetMission, System.Nullable<float> tucPrixVenteTotalProBua, System.Nullable<float> tucPrixRevientTotalProBua, System.Nullable<float> tucPrixVenteUnitaireProBua, System.Nullable<float> tucPrixRevientUnitaireProBua, System.Nullable<float> tucPrixVenteTotalPro, System.Nullable<float> tucPrixRevientTotalPro, System.Nullable<float> tucMontantTotalFacture, System.Nullable<float> tucPrixVenteTotalBua, System.Nullable<float> tucPrixRevientTotalBua, string tucCabinetRaisonSociale, string tucCabinetAdresse1, string tucCabinetAdresse2, string tucCabinetAdresse3, string tucCabinetCodePostal, string tucCabinetCommune, string tucCabinetFormeJuridique, string tucTotProdHourMinChaine, string tucTotBuaHourMinChaine, System.Nullable<float> tucNombreHeuresTotalBua, System.Nullable<float> tucNombreHeuresTotalPro, System.Nullable<float> tucNombreMinutesTotalBua, System.Nullable<float> tucNombreMinutesTotalPro, System.Nullable<short> tucLettreMission, System.Nullable<float> tucPCentAvancement, string tucCabinetAdresses, string tucDosAdresses, string tucLibelleMissionMillesime, System.Nullable<short> tucLettreMissionSignee, System.Nullable<int> tucNoEnregGrp, System.Nullable<int> tucNoEnregMic, System.Nullable<int> tucNoEnregPrd, System.Nullable<int> tucNoEnregMis, System.Nullable<int> tucNoEnregBua, System.Nullable<int> tucNoEnregMissions, System.Nullable<int> tucNoEnregAdresses) {
            // The required keys are checked one at a time as they are reached, not all up front. A
            // null tucNoPoste throws ArgumentNullException naming "tucNoPoste" before any
            // parameter is written or the connection is touched. An empty string is not null, so
            // it passes this check and is sent as an empty string.
            if ((tucNoPoste == null)) {
                throw new global::System.ArgumentNullException("tucNoPoste");
            }
            else {
                // Index 0 pairs with the first argument. The cast to string does not change the
                // value; it is stored in the parameter's Value as an object.
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tucNoPoste));
            }
            // When tucCodeApplication is null, the throw comes after Parameters[0] has already
            // received tucNoPoste. That value stays on the command until the next call overwrites
            // it, but no SQL runs and the connection is left as it was.
            if ((tucCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tucCodeApplication");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(tucCodeApplication));
            }
            // tucNoEnreg is a plain int, so it cannot be absent and has no DBNull branch. A value
            // of 0 is sent as 0.
            this.Adapter.InsertCommand.Parameters[2].Value = ((int)(tucNoEnreg));
            // From this point on, a null string is not an error. It is translated to DBNull.Value,
            // the ADO.NET marker for a database NULL; a C# null in Value does not carry that
            // meaning. For example, a null tucCodeMillesime sets Parameters[3] to DBNull.Value,
            // while "" sets it to an empty string, so NULL and empty stay distinct in the stored
            // row.
            if ((tucCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tucCodeMillesime));
            }
            // Indices 3 through 9 are all string arguments handled by the same null-to-DBNull
            // rule, each at the index equal to its argument's position minus one.
            if ((tucCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tucCodeMission));
            }
            if ((tucCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tucCodeGroupe));
            }
            if ((tucCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tucCodeEntite));
            }
            if ((tucCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tucCodeDossier));
            }
            if ((tucCodeProduit == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tucCodeProduit));
            }
            if ((tucCodeCollabo1 == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(tucCodeCollabo1));
            }
            // Nullable struct arguments are tested with HasValue instead of a null comparison, and
            // the value branch comes first. The outcome matches the string case. For example, a
            // tucDateDeb with no value puts DBNull.Value in Parameters[10], and a supplied date is
            // unwrapped and stored as a DateTime.
            if ((tucDateDeb.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((System.DateTime)(tucDateDeb.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((tucDateFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((System.DateTime)(tucDateFin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            // Float arguments keep zero and absence apart. tucDureeMinutesTotal = 90f stores 90f
            // in Parameters[12], and 0f stores 0, not NULL. Only a nullable with no value produces
            // DBNull.Value.
            if ((tucDureeMinutesTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((float)(tucDureeMinutesTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((tucCalc1DureeJours.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((float)(tucCalc1DureeJours.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            // Index 14 takes a DateTime, although its neighbours at 12, 13, 15 and 16 take floats.
            // Each boxed value has its argument's declared CLR type, and conversion to the
            // column's type is left to the provider when the command executes.
            if ((tucCalc1DureeHeure.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((System.DateTime)(tucCalc1DureeHeure.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((tucCalc2DureeMinutes.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((float)(tucCalc2DureeMinutes.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((tucCalc2DureeHeures.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((float)(tucCalc2DureeHeures.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            // Index 17 is a string sitting between the numeric slots at 16 and the label strings
            // that follow. A null value here becomes DBNull.Value, as for the other strings.
            if ((tucCalc2HourMinChaine == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(tucCalc2HourMinChaine));
            }
            // Indices 18 through 41 form an unbroken run of string arguments, all treated the same
            // way: null gives DBNull.Value, and anything else, including "", is stored as passed.
            if ((tucLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(tucLibelleEntite));
            }
            if ((tucLibelleCollabo1 == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(tucLibelleCollabo1));
            }
            if ((tucLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(tucLibelleDossier));
            }
            if ((tucLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(tucLibelleGroupe));
            }
            if ((tucLibelleProduit == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(tucLibelleProduit));
            }
            if ((tucLibelleMission == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(tucLibelleMission));
            }
            // Index 24 begins the tucDos group of strings, which runs to index 35. Its position in
            // the argument list, not its name, decides which command parameter it fills.
            if ((tucDosResponsableEntreprise == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(tucDosResponsableEntreprise));
            }
            if ((tucDosRaisonSociale == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(tucDosRaisonSociale));
            }
            if ((tucDosFormeJuridique == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(tucDosFormeJuridique));
            }
            if ((tucDosAdresse1 == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(tucDosAdresse1));
            }
            if ((tucDosAdresse2 == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(tucDosAdresse2));
            }
            if ((tucDosAdresse3 == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(tucDosAdresse3));
            }
            if ((tucDosCodePostal == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(tucDosCodePostal));
            }
            if ((tucDosCommune == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(tucDosCommune));
            }
            if ((tucDosTelephone == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(tucDosTelephone));
            }
            if ((tucDosResponsableEntrepriseDossier == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(tucDosResponsableEntrepriseDossier));
            }
            if ((tucDosEmail == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(tucDosEmail));
            }
            if ((tucDosLibelleRespDossier == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(tucDosLibelleRespDossier));
            }
            // Index 36 is a single string between the tucDos group and the tucAdr group at 37
            // through 41. Moving any argument in this run would shift every later value into the
            // wrong parameter without raising an error.
            if ((tucLibelleExpComptSign == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(tucLibelleExpComptSign));
            }
            if ((tucAdrAdresse1 == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(tucAdrAdresse1));
            }
            if ((tucAdrAdresse2 == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(tucAdrAdresse2));
            }
            if ((tucAdrAdresse3 == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(tucAdrAdresse3));
            }
            if ((tucAdrCodePostal == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(tucAdrCodePostal));
            }
            if ((tucAdrCommune == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(tucAdrCommune));
            }
            // Index 42 is a DateTime? set between two string runs. With no value it becomes
            // DBNull.Value, exactly as a null string does.
            if ((tucDureeHeureColDteDosMisAct.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((System.DateTime)(tucDureeHeureColDteDosMisAct.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            // Indices 43 and 44 are strings, and index 45 after them is a float?, so the null test
            // changes from a reference check to HasValue.
            if ((tucCodeFrequence == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(tucCodeFrequence));
            }
            if ((tucLibelleFrequence == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(tucLibelleFrequence));
            }
            if ((tucDureeMinutesTotFreq.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((float)(tucDureeMinutesTotFreq.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            // Indices 46 and 47 are strings again and follow the same null-to-DBNull rule.
            if ((tucDureeTotCollabo1Chaine == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(tucDureeTotCollabo1Chaine));
            }
            if ((tucDureeTotDossierChaine == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(tucDureeTotDossierChaine));
            }
            // Indices 48 and 49 are a pair of DateTime? arguments, handled like tucDateDeb and
            // tucDateFin at 10 and 11.
            if ((tucDateDebFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((System.DateTime)(tucDateDebFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((tucDateFinFrm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((System.DateTime)(tucDateFinFrm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            // Indices 50 and 51 are strings, followed by the float? pair at 52 and 53.
            if ((tucCalc3HourMinChaine == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(tucCalc3HourMinChaine));
            }
            if ((tucDureeTotGeneralChaine == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(tucDureeTotGeneralChaine));
            }
            // For the float? pair at 52 and 53, a value of 0f is stored as 0 and is not turned
            // into NULL.
            if ((tucDureeMinutesClotTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((float)(tucDureeMinutesClotTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((tucDureeMinutesReportTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((float)(tucDureeMinutesReportTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            // tucQuantieme at index 54 is the only nullable int before index 84, so a value such
            // as 0 is sent as 0 and only a missing value becomes DBNull.Value.
            if ((tucQuantieme.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((int)(tucQuantieme.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            // Index 55 is a lone string between the int? at 54 and the float run that starts at
            // 56.
            if ((tucTypeGestionBudgetMission == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(tucTypeGestionBudgetMission));
            }
            // Indices 56 through 64 are nine consecutive float? arguments. Each one is unwrapped
            // and stored as a float (System.Single) when present, and as DBNull.Value otherwise.
            if ((tucPrixVenteTotalProBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((float)(tucPrixVenteTotalProBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientTotalProBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((float)(tucPrixRevientTotalProBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((tucPrixVenteUnitaireProBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((float)(tucPrixVenteUnitaireProBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientUnitaireProBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((float)(tucPrixRevientUnitaireProBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((tucPrixVenteTotalPro.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((float)(tucPrixVenteTotalPro.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientTotalPro.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((float)(tucPrixRevientTotalPro.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            // tucMontantTotalFacture sits at index 62, in the middle of the float run. It gets no
            // special handling beyond the shared HasValue rule.
            if ((tucMontantTotalFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((float)(tucMontantTotalFacture.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((tucPrixVenteTotalBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[63].Value = ((float)(tucPrixVenteTotalBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientTotalBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((float)(tucPrixRevientTotalBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            // Indices 65 through 73 are nine consecutive string arguments, the seven tucCabinet
            // values followed by two strings, all mapped with the null-to-DBNull rule.
            if ((tucCabinetRaisonSociale == null)) {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = ((string)(tucCabinetRaisonSociale));
            }
            if ((tucCabinetAdresse1 == null)) {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = ((string)(tucCabinetAdresse1));
            }
            if ((tucCabinetAdresse2 == null)) {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = ((string)(tucCabinetAdresse2));
            }
            if ((tucCabinetAdresse3 == null)) {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = ((string)(tucCabinetAdresse3));
            }
            if ((tucCabinetCodePostal == null)) {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = ((string)(tucCabinetCodePostal));
            }
            if ((tucCabinetCommune == null)) {
                this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = ((string)(tucCabinetCommune));
            }
            if ((tucCabinetFormeJuridique == null)) {
                this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = ((string)(tucCabinetFormeJuridique));
            }
            if ((tucTotProdHourMinChaine == null)) {
                this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = ((string)(tucTotProdHourMinChaine));
            }
            if ((tucTotBuaHourMinChaine == null)) {
                this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = ((string)(tucTotBuaHourMinChaine));
            }
            // Indices 74 through 77 are four float? arguments. Index 78 after them changes type to
            // short?.
            if ((tucNombreHeuresTotalBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[74].Value = ((float)(tucNombreHeuresTotalBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((tucNombreHeuresTotalPro.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[75].Value = ((float)(tucNombreHeuresTotalPro.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((tucNombreMinutesTotalBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[76].Value = ((float)(tucNombreMinutesTotalBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((tucNombreMinutesTotalPro.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[77].Value = ((float)(tucNombreMinutesTotalPro.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            // tucLettreMission at index 78 is a short?. Its value is unwrapped and stored as a
            // short, so 0 and 1 are both sent as numbers and only a missing value becomes
            // DBNull.Value.
            if ((tucLettreMission.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[78].Value = ((short)(tucLettreMission.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            // Index 79 is a lone float? between the short? at 78 and the strings at 80 through 82.
            if ((tucPCentAvancement.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[79].Value = ((float)(tucPCentAvancement.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            // Indices 80 through 82 are the last string arguments. From here on, every argument is
            // a nullable value type.
            if ((tucCabinetAdresses == null)) {
                this.Adapter.InsertCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[80].Value = ((string)(tucCabinetAdresses));
            }
            if ((tucDosAdresses == null)) {
                this.Adapter.InsertCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[81].Value = ((string)(tucDosAdresses));
            }
            if ((tucLibelleMissionMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[82].Value = ((string)(tucLibelleMissionMillesime));
            }
            // Index 83 is the second short? argument and is handled exactly like tucLettreMission
            // at 78.
            if ((tucLettreMissionSignee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[83].Value = ((short)(tucLettreMissionSignee.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            // Indices 84 through 90 are seven int? arguments, the final block. A missing value
            // gives DBNull.Value, and any supplied integer, including 0 or a negative number, is
            // sent as is.
            if ((tucNoEnregGrp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[84].Value = ((int)(tucNoEnregGrp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregMic.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[85].Value = ((int)(tucNoEnregMic.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregPrd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[86].Value = ((int)(tucNoEnregPrd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[87].Value = ((int)(tucNoEnregMis.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregBua.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[88].Value = ((int)(tucNoEnregBua.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregMissions.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[89].Value = ((int)(tucNoEnregMissions.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            // Index 90 is the last one written. The command's parameter collection must hold at
            // least 91 entries, or this indexing fails before anything executes.
            if ((tucNoEnregAdresses.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[90].Value = ((int)(tucNoEnregAdresses.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            // The state is captured before any change, so the finally block can tell whether this
            // method opened the connection and should therefore close it.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum in which Closed is 0, so the test masks the Open
            // bit. A connection the caller already opened skips the Open() call, and a Closed one
            // is opened here.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // If Open() throws, the exception leaves the method before the try block, so there
                // is nothing to close. The parameter values written above remain on the command.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // returnValue is declared outside the try block so that it is still in scope for the
            // return statement after the finally block has run.
            int returnValue;
            try {
                // The insert runs exactly once. Any exception from the database passes to the
                // caller unchanged, after the finally block has restored the connection state.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if it was exactly Closed on entry. If the caller
                // had opened it, it stays open after the call, which lets the caller reuse one
                // open connection for several calls. Any starting state other than Closed is left
                // as is.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The value is whatever ExecuteNonQuery returned. No exception is caught here; the
            // finally block only puts the connection back.
            return returnValue;
        }
    }
}
