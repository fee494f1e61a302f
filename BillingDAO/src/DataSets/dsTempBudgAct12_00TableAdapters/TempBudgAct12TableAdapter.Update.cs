/*
 * Copies one row's new and original column values into the positional parameters of the adapter's
 * update command, runs that command once and returns the count ExecuteNonQuery reports. Slots 0 to
 * 90 take the new values. Slots 91 to 93 take three originals that have no null form, and slots 94
 * to 269 take a null flag plus a value for every other original. Null strings and empty Nullables
 * become DBNull.Value, except that four string arguments throw ArgumentNullException instead. The
 * command's connection is opened only when its Open bit is clear, and it is closed afterwards only
 * if it was Closed on entry.
 */
namespace BillingDAO.DataSets.dsTempBudgAct12_00TableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TempBudgAct12TableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Every column arrives twice in the same order, first as a new value and then with the
        /// Original_ prefix. All of them are bound by index and never by parameter name, so the
        /// UpdateCommand's parameter collection must list 270 entries in exactly this layout, or
        /// values land in the wrong columns. For a new-value argument at slot i of 3 or more, its
        /// original's flag goes to 2i + 88 and its value to 2i + 89: tucDateDeb at slot 10 pairs
        /// with 108 and 109. DataObjectMethod with true marks this as the default Update method for
        /// data-source designers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string tucNoPoste, string tucCodeApplication, int tucNoEnreg, string tucCodeMillesime, string tucCodeMission, string tucCodeGroupe, string tucCodeEntite, string tucCodeDossier, string tucCodeProduit, string tucCodeCollabo1, System.Nullable<System.DateTime> tucDateDeb, System.Nullable<System.DateTime> tucDateFin, System.Nullable<float> tucDureeMinutesTotal, System.Nullable<float> tucCalc1DureeJours, System.Nullable<System.DateTime> tucCalc1DureeHeure, System.Nullable<float> tucCalc2DureeMinutes, System.Nullable<float> tucCalc2DureeHeures, string tucCalc2HourMinChaine, string tucLibelleEntite, string tucLibelleCollabo1, string tucLibelleDossier, string tucLibelleGroupe, string tucLibelleProduit, string tucLibelleMission, string tucDosResponsableEntreprise, string tucDosRaisonSociale, string tucDosFormeJuridique, string tucDosAdresse1, string tucDosAdresse2, string tucDosAdresse3, string tucDosCodePostal, string tucDosCommune, string tucDosTelephone, string tucDosResponsableEntrepriseDossier, string tucDosEmail, string tucDosLibelleRespDossier, string tucLibelleExpComptSign, string tucAdrAdresse1, string tucAdrAdresse2, string tucAdrAdresse3, string tucAdrCodePostal, string tucAdrCommune, System.Nullable<System.DateTime> tucDureeHeureColDteDosMisAct, string tucCodeFrequence, string tucLibelleFrequence, System.Nullable<float> tucDureeMinutesTotFreq, string tucDureeTotCollabo1Chaine, string tucDureeTotDossierChaine, System.Nullable<System.DateTime> tucDateDebFrm, System.Nullable<System.DateTime> tucDateFinFrm, string tucCalc3HourMinChaine, string tucDureeTotGeneralChaine, System.Nullable<float> tucDureeMinutesClotTotal, System.Nullable<float> tucDureeMinutesReportTotal, System.Nullable<int> tucQuantieme, string tucTypeGestionBudgetMission, System.Nullable<float> tucPrixVenteTotalProBua, System.Nullable<float> tucPrixRevientTotalProBua, System.Nullable<float> tucPrixVenteUnitaireProBua, System.Nullable<float> tucPrixRevientUnitaireProBua, System.Nullable<float> tucPrixVenteTotalPro, System.Nullable<float> tucPrixRevientTotalPro, System.Nullable<float> tucMontantTotalFacture, System.Nullable<float> tucPrixVenteTotalBua, System.Nullable<float> tucPrixRevientTotalBua, string tucCabinetRaisonSociale, string tucCabinetAdresse1, string tucCabinetAdresse2, string tucCabinetAdresse3, string tucCabinetCodePostal, string tucCabinetCommune, string tucCabinetFormeJuridique, string tucTotProdHourMinChaine, string tucTotBuaHourMinChaine, System.Nullable<float> tucNombreHeuresTotalBua, System.Nullable<float> tucNombreHeuresTotalPro, System.Nullable<float> tucNombreMinutesTotalBua, System.Nullable<float> tucNombreMinutesTotalPro, System.Nullable<short> tucLettreMission, System.Nullable<float> tucPCentAvancement, string tucCabinetAdresses, string tucDosAdresses, string tucLibelleMissionMillesime, System.Nullable<short> tucLettreMissionSignee, System.Nullable<int> tucNoEnregGrp, System.Nullable<int> tucNoEnregMic, System.Nullable<int> tucNoEnregPrd, System.Nullable<int> tucNoEnregMis, System.Nullable<int> tucNoEnregBua, System.Nullable<int> tucNoEnregMissions, System.Nullable<int> tucNoEnregAdresses, string Original_tucNoPoste, string Original_tucCodeApplication, int Original_tucNoEnreg, string Original_tucCodeMillesime, string Original_tucCodeMission, string Original_tucCodeGroupe, string Original_tucCodeEntite, string Original_tucCodeDossier, string Original_tucCodeProduit, string Original_tucCodeCollabo1, System.Nullable<System.DateTime> Original_tucDateDeb, System.Nullable<System.DateTime> Original_tucDateFin, System.Nullable<float> Original_tucDureeMinutesTotal, System.Nullable<float> Original_tucCalc1DureeJours, System.Nullable<System.DateTime> Original_tucCalc1DureeHeure, System.Nullable<float> Original_tucCalc2DureeMinutes, System.Nullable<float> Original_tucCalc2DureeHeures, string Original_tucCalc2HourMinChaine, string Original_tucLibelleEntite, string Original_tucLibelleCollabo1, string Original_tucLibelleDossier, string Original_tucLibelleGroupe, string Original_tucLibelleProduit, string Original_tucLibelleMission, string Original_tucDosResponsableEntreprise, string Original_tucDosRaisonSociale, string Original_tucDosFormeJuridique, string Original_tucDosAdresse1, string Original_tucDosAdresse2, string Original_tucDosAdresse3, string Original_tucDosCodePostal, string Original_tucDosCommune, string Original_tucDosTelephone, string Original_tucDosResponsableEntrepriseDossier, string Original_tucDosEmail, string Original_tucDosLibelleRespDossier, string Original_tucLibelleExpComptSign, string Original_tucAdrAdresse1, string Original_tucAdrAdresse2, string Original_tucAdrAdresse3, string Original_tucAdrCodePostal, string Original_tucAdrCommune, System.Nullable<System.DateTime> Original_tucDureeHeureColDteDosMisAct, string Original_tucCodeFrequence, string Original_tucLibelleFrequence, System.Nullable<float> Original_tucDureeMinutesTotFreq, string Original_tucDureeTotCollabo1Chaine, string Original_tucDureeTotDossierChaine, System.Nullable<System.DateTime> Original_tucDateDebFrm, System.Nullable<System.DateTime> Original_tucDateFinFrm, string Original_tucCalc3HourMinChaine, string Original_tucDureeTotGeneralChaine, System.Nullable<float> Original_tucDureeMinutesClotTotal, System.Nullable<float> Original_tucDureeMinutesReportTotal, System.Nullable<int> Original_tucQuantieme, string Original_tucTypeGestionBudgetMission, System.Nullable<float> Original_tucPrixVenteTotalProBua, System.Nullable<float> Original_tucPrixRevientTotalProBua, System.Nullable<float> Original_tucPrixVenteUnitaireProBua, System.Nullable<float> Original_tucPrixRevientUnitaireProBua, System.Nullable<float> Original_tucPrixVenteTotalPro, System.Nullable<float> Original_tucPrixRevientTotalPro, System.Nullable<float> Original_tucMontantTotalFacture, System.Nullable<float> Original_tucPrixVenteTotalBua, System.Nullable<float> Original_tucPrixRevientTotalBua, string Original_tucCabinetRaisonSociale, string Original_tucCabinetAdresse1, string Original_tucCabinetAdresse2, string Original_tucCabinetAdresse3, string Original_tucCabinetCodePostal, string Original_tucCabinetCommune, string Original_tucCabinetFormeJuridique, string Original_tucTotProdHourMinChaine, string Original_tucTotBuaHourMinChaine, System.Nullable<float> Original_tucNombreHeuresTotalBua, System.Nullable<float> Original_tucNombreHeuresTotalPro, System.Nullable<float> Original_tucNombreMinutesTotalBua, System.Nullable<float> Original_tucNombreMinutesTotalPro, System.Nullable<short> Original_tucLettreMission, System.Nullable<float> Original_tucPCentAvancement, string Original_tucCabinetAdresses, string Original_tucDosAdresses, string Original_tucLibelleMissionMillesime, System.Nullable<short> Original_tucLettreMissionSignee, System.Nullable<int> Original_tucNoEnregGrp, System.Nullable<int> Original_tucNoEnregMic, System.Nullable<int> Original_tucNoEnregPrd, System.Nullable<int> Original_tucNoEnregMis, System.Nullable<int> Original_tucNoEnregBua, System.Nullable<int> Original_tucNoEnregMissions, System.Nullable<int> Original_tucNoEnregAdresses) {
            // Four string arguments reject null: this one, tucCodeApplication and their two
            // Original_ counterparts. tucNoEnreg needs no check because an int cannot be null, so
            // slots 0 to 2 and 91 to 93 can never carry DBNull. This test runs before any
            // assignment, so throwing here leaves the command exactly as the previous call left
            // it.
            if ((tucNoPoste == null)) {
                // The exception carries the parameter's name, so a caller can tell which required
                // key was missing. Nothing is executed and the connection is not touched.
                throw new global::System.ArgumentNullException("tucNoPoste");
            }
            else {
                // Only Value is written here. The parameter's name, type, size and direction stay
                // as the UpdateCommand defines them, so this line cannot change how slot 0 is
                // declared. The string is read only later, when ExecuteNonQuery runs.
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(tucNoPoste));
            }
            // A null tucCodeApplication throws after slot 0 already holds the new tucNoPoste. No
            // stale value can reach a later execution, because every slot from 0 to 269 is
            // assigned again on each call before the command runs.
            if ((tucCodeApplication == null)) {
                throw new global::System.ArgumentNullException("tucCodeApplication");
            }
            else {
                // Slot 1 is the second required key. Its original goes to slot 92, the same index
                // plus 91.
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(tucCodeApplication));
            }
            // tucNoEnreg is a plain int with no null branch: 0 is sent as the number 0, never as
            // DBNull. The cast only restates the argument's type.
            this.Adapter.UpdateCommand.Parameters[2].Value = ((int)(tucNoEnreg));
            // From slot 3 to slot 90 every new value may be null. DBNull.Value is the ADO.NET
            // marker for a database NULL, so a null string or an empty Nullable is swapped for it
            // rather than left as a C# null in Value. Only a null reference takes this branch; an
            // empty string still has a value and is sent as text.
            if ((tucCodeMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                // A non-null tucCodeMillesime is passed through unchanged, with no trimming or
                // length check here. Any length limit is applied, if at all, by the parameter or
                // the database.
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(tucCodeMillesime));
            }
            // tucCodeMission sits at slot 4, directly after tucCodeMillesime. Adding or removing a
            // column in the middle of this list shifts every later index, both here and in the
            // Original_ section. All of those indices must therefore be renumbered together with
            // the command's parameter order.
            if ((tucCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(tucCodeMission));
            }
            // tucCodeGroupe at slot 5 follows the same rule. By the 2i + 88 formula its original's
            // flag is slot 98 and its value slot 99, which is exactly where the
            // Original_tucCodeGroupe block writes them.
            if ((tucCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(tucCodeGroupe));
            }
            // Slot 6, tucCodeEntite: a null argument is sent as DBNull. Its original pair is 100
            // and 101.
            if ((tucCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(tucCodeEntite));
            }
            // Slot 7, tucCodeDossier, pairs with original slots 102 and 103.
            if ((tucCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(tucCodeDossier));
            }
            // Slot 8, tucCodeProduit, pairs with original slots 104 and 105.
            if ((tucCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(tucCodeProduit));
            }
            // Slot 9, tucCodeCollabo1, is the last of the leading code strings. Its original pair
            // is 106 and 107.
            if ((tucCodeCollabo1 == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(tucCodeCollabo1));
            }
            // tucDateDeb is the first Nullable argument, and the test order flips relative to the
            // strings: HasValue is checked first, and the value branch comes before the DBNull
            // branch. The mapping is the same as for strings. A present date is unwrapped with
            // .Value and stored as a DateTime, and an empty one becomes DBNull.
            if ((tucDateDeb.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((System.DateTime)(tucDateDeb.Value));
            }
            else {
                // An empty tucDateDeb is sent as DBNull, not as DateTime.MinValue or any default
                // date. HasValue alone decides the branch, so a default(DateTime) wrapped in a
                // Nullable still counts as a value and is sent as that date.
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            // Slot 11, tucDateFin, pairs with original slots 110 and 111. Nothing here compares it
            // with tucDateDeb, so any required order between the two dates is left to the caller
            // or the database.
            if ((tucDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((System.DateTime)(tucDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            // tucDureeMinutesTotal at slot 12 is unwrapped as a float. No DbType or precision is
            // set here, so how the float maps onto the column depends on the parameter as declared
            // in the UpdateCommand. A value of 0 is sent as 0, which is distinct from DBNull.
            if ((tucDureeMinutesTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((float)(tucDureeMinutesTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            // Slot 13, tucCalc1DureeJours, is another Nullable float. Its original pair is 114 and
            // 115.
            if ((tucCalc1DureeJours.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((float)(tucCalc1DureeJours.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            // Although the slots around it hold floats, tucCalc1DureeHeure is a Nullable DateTime,
            // so slot 14 receives a DateTime value. The argument's declared type, not its name,
            // decides what each slot holds. Its original pair is 116 and 117.
            if ((tucCalc1DureeHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((System.DateTime)(tucCalc1DureeHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            // Slots 15 and 16 are Nullable floats, tucCalc2DureeMinutes and tucCalc2DureeHeures.
            // Each one is written independently, and nothing here checks that the two agree.
            if ((tucCalc2DureeMinutes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(tucCalc2DureeMinutes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            // Slot 16 pairs with original slots 120 and 121.
            if ((tucCalc2DureeHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((float)(tucCalc2DureeHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            // Slots 17 to 41, from tucCalc2HourMinChaine through tucAdrCommune, form an unbroken
            // run of 25 string columns, and each uses the null-to-DBNull rule. Their originals
            // occupy the pairs 122/123 through 170/171.
            if ((tucCalc2HourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(tucCalc2HourMinChaine));
            }
            // Slot 18, tucLibelleEntite, has its original pair at 124 and 125.
            if ((tucLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(tucLibelleEntite));
            }
            // Slot 19, tucLibelleCollabo1, has its original pair at 126 and 127.
            if ((tucLibelleCollabo1 == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(tucLibelleCollabo1));
            }
            // Slot 20, tucLibelleDossier, has its original pair at 128 and 129.
            if ((tucLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(tucLibelleDossier));
            }
            // Slot 21, tucLibelleGroupe, has its original pair at 130 and 131.
            if ((tucLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(tucLibelleGroupe));
            }
            // Slot 22, tucLibelleProduit, has its original pair at 132 and 133.
            if ((tucLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(tucLibelleProduit));
            }
            // Slot 23, tucLibelleMission, has its original pair at 134 and 135.
            if ((tucLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(tucLibelleMission));
            }
            // Slots 24 to 36 hold the tucDos strings together with tucLibelleExpComptSign.
            // tucDosResponsableEntreprise at 24 maps to original flag 2 × 24 + 88 = 136 and value
            // 137.
            if ((tucDosResponsableEntreprise == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(tucDosResponsableEntreprise));
            }
            // Slot 25, tucDosRaisonSociale, has its original pair at 138 and 139.
            if ((tucDosRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(tucDosRaisonSociale));
            }
            // Slot 26, tucDosFormeJuridique, has its original pair at 140 and 141.
            if ((tucDosFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(tucDosFormeJuridique));
            }
            // The three address lines tucDosAdresse1 to tucDosAdresse3 take slots 27, 28 and 29 in
            // that order. Because parameters are matched only by index, swapping two of these
            // assignments would silently store each line in the other's column.
            if ((tucDosAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(tucDosAdresse1));
            }
            if ((tucDosAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(tucDosAdresse2));
            }
            if ((tucDosAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(tucDosAdresse3));
            }
            // Slot 30, tucDosCodePostal, is a string, so its characters pass through exactly as
            // given. Its original pair is 148 and 149.
            if ((tucDosCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(tucDosCodePostal));
            }
            // Slot 31, tucDosCommune, has its original pair at 150 and 151.
            if ((tucDosCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(tucDosCommune));
            }
            // Slot 32, tucDosTelephone, has its original pair at 152 and 153.
            if ((tucDosTelephone == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(tucDosTelephone));
            }
            // Slot 33, tucDosResponsableEntrepriseDossier, is separate from slot 24 even though
            // the names share a prefix. Its original pair is 154 and 155.
            if ((tucDosResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(tucDosResponsableEntrepriseDossier));
            }
            // Slot 34, tucDosEmail, is sent as given, with no format check here. Its original pair
            // is 156 and 157.
            if ((tucDosEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(tucDosEmail));
            }
            // Slot 35, tucDosLibelleRespDossier, has its original pair at 158 and 159.
            if ((tucDosLibelleRespDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((string)(tucDosLibelleRespDossier));
            }
            // Slot 36, tucLibelleExpComptSign, closes this group. Its original pair is 160 and
            // 161.
            if ((tucLibelleExpComptSign == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(tucLibelleExpComptSign));
            }
            // Slots 37 to 41 hold the tucAdr address strings, a separate set from the tucDos ones
            // at 27 to 31. Both sets are written on every call, and each value is independently
            // null or not.
            if ((tucAdrAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((string)(tucAdrAdresse1));
            }
            if ((tucAdrAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((string)(tucAdrAdresse2));
            }
            if ((tucAdrAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(tucAdrAdresse3));
            }
            // Slot 40, tucAdrCodePostal, has its original pair at 168 and 169.
            if ((tucAdrCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(tucAdrCodePostal));
            }
            // Slot 41, tucAdrCommune, ends the string run. Its original pair is 170 and 171, the
            // last string pair before the DateTime pair at 172.
            if ((tucAdrCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(tucAdrCommune));
            }
            // tucDureeHeureColDteDosMisAct at slot 42 is a Nullable DateTime. Its original lands
            // at 2 × 42 + 88 = 172 for the flag and 173 for the value.
            if ((tucDureeHeureColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((System.DateTime)(tucDureeHeureColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            // Slots 43 and 44 are strings, tucCodeFrequence and tucLibelleFrequence. Their
            // original pairs are 174/175 and 176/177.
            if ((tucCodeFrequence == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(tucCodeFrequence));
            }
            if ((tucLibelleFrequence == null)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(tucLibelleFrequence));
            }
            // Slot 45, tucDureeMinutesTotFreq, is a Nullable float. Its original pair is 178 and
            // 179.
            if ((tucDureeMinutesTotFreq.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((float)(tucDureeMinutesTotFreq.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            // Slots 46 and 47 are strings sent as given. Nothing here derives them from the
            // numeric slots, so keeping them consistent with those values is up to the caller.
            // Their original pairs are 180/181 and 182/183.
            if ((tucDureeTotCollabo1Chaine == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(tucDureeTotCollabo1Chaine));
            }
            if ((tucDureeTotDossierChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(tucDureeTotDossierChaine));
            }
            // Slots 48 and 49, tucDateDebFrm and tucDateFinFrm, are a second pair of Nullable
            // DateTimes, independent of slots 10 and 11. Their originals use 184/185 and 186/187.
            if ((tucDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((System.DateTime)(tucDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((tucDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((System.DateTime)(tucDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            // Slots 50 and 51 are strings. Their original pairs are 188/189 and 190/191.
            if ((tucCalc3HourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(tucCalc3HourMinChaine));
            }
            if ((tucDureeTotGeneralChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((string)(tucDureeTotGeneralChaine));
            }
            // Slots 52 and 53 are Nullable floats. Their original pairs are 192/193 and 194/195.
            if ((tucDureeMinutesClotTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((float)(tucDureeMinutesClotTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((tucDureeMinutesReportTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((float)(tucDureeMinutesReportTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            // tucQuantieme at slot 54 is a Nullable int and is sent as an int. Here 0 counts as a
            // value; only an empty Nullable becomes DBNull. Its original pair is 196 and 197.
            if ((tucQuantieme.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((int)(tucQuantieme.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            // Slot 55, tucTypeGestionBudgetMission, is a string. Its original pair is 198 and 199.
            if ((tucTypeGestionBudgetMission == null)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((string)(tucTypeGestionBudgetMission));
            }
            // Slots 56 to 64 are nine Nullable floats in a row, from tucPrixVenteTotalProBua
            // through tucPrixRevientTotalBua. Each is bound on its own; no total is computed or
            // checked against the unit or partial amounts here. Their originals fill the pairs
            // 200/201 through 216/217.
            if ((tucPrixVenteTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((float)(tucPrixVenteTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((float)(tucPrixRevientTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((tucPrixVenteUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((float)(tucPrixVenteUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((float)(tucPrixRevientUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((tucPrixVenteTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((float)(tucPrixVenteTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((float)(tucPrixRevientTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            // Slot 62, tucMontantTotalFacture, sits between the Pro and Bua amounts. Its original
            // pair is 212 and 213.
            if ((tucMontantTotalFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((float)(tucMontantTotalFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((tucPrixVenteTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((float)(tucPrixVenteTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((tucPrixRevientTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((float)(tucPrixRevientTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            // Slots 65 to 73 return to strings, from tucCabinetRaisonSociale to
            // tucTotBuaHourMinChaine. Their originals use the pairs 218/219 through 234/235.
            if ((tucCabinetRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((string)(tucCabinetRaisonSociale));
            }
            if ((tucCabinetAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(tucCabinetAdresse1));
            }
            if ((tucCabinetAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(tucCabinetAdresse2));
            }
            if ((tucCabinetAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(tucCabinetAdresse3));
            }
            if ((tucCabinetCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((string)(tucCabinetCodePostal));
            }
            if ((tucCabinetCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(tucCabinetCommune));
            }
            if ((tucCabinetFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((string)(tucCabinetFormeJuridique));
            }
            // Slots 72 and 73 are strings sent as given. They are separate from the numeric hour
            // and minute totals at 74 to 77, and nothing here keeps the two in step.
            if ((tucTotProdHourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((string)(tucTotProdHourMinChaine));
            }
            if ((tucTotBuaHourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((string)(tucTotBuaHourMinChaine));
            }
            // Slots 74 to 77 are four Nullable floats. Their original pairs run from 236/237
            // through 242/243.
            if ((tucNombreHeuresTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((float)(tucNombreHeuresTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((tucNombreHeuresTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((float)(tucNombreHeuresTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((tucNombreMinutesTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((float)(tucNombreMinutesTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((tucNombreMinutesTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((float)(tucNombreMinutesTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            // tucLettreMission at slot 78 is a Nullable short and is sent as a short. Its original
            // pair is 244 and 245.
            if ((tucLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((short)(tucLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            // Slot 79, tucPCentAvancement, is a Nullable float. No range is enforced here, so any
            // float is passed on as it is. Its original pair is 246 and 247.
            if ((tucPCentAvancement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((float)(tucPCentAvancement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            // Slots 80 to 82 are strings. Their original pairs run from 248/249 to 252/253.
            if ((tucCabinetAdresses == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(tucCabinetAdresses));
            }
            if ((tucDosAdresses == null)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((string)(tucDosAdresses));
            }
            if ((tucLibelleMissionMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((string)(tucLibelleMissionMillesime));
            }
            // Slot 83, tucLettreMissionSignee, is the second Nullable short. Its original pair is
            // 254 and 255.
            if ((tucLettreMissionSignee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((short)(tucLettreMissionSignee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            // Slots 84 to 90 are seven Nullable ints, from tucNoEnregGrp to tucNoEnregAdresses,
            // sent as ints with DBNull when empty. Their originals take the last seven pairs,
            // 256/257 through 268/269.
            if ((tucNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((int)(tucNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((int)(tucNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((int)(tucNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((int)(tucNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((int)(tucNoEnregBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((tucNoEnregMissions.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((int)(tucNoEnregMissions.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            // Slot 90 is the last new value. Everything after this writes original values,
            // starting at slot 91.
            if ((tucNoEnregAdresses.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((int)(tucNoEnregAdresses.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            // The original section starts here. Its first three arguments map one-to-one onto
            // slots 91 to 93, each new slot plus 91, and they carry no null flag. A null
            // Original_tucNoPoste throws after slots 0 to 90 are already filled for this call.
            // Nothing executes, and the next call overwrites those slots.
            if ((Original_tucNoPoste == null)) {
                throw new global::System.ArgumentNullException("Original_tucNoPoste");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((string)(Original_tucNoPoste));
            }
            // Original_tucCodeApplication must not be null either, just like the new value. It
            // lands in slot 92.
            if ((Original_tucCodeApplication == null)) {
                throw new global::System.ArgumentNullException("Original_tucCodeApplication");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((string)(Original_tucCodeApplication));
            }
            // Original_tucNoEnreg goes to slot 93. It is an int with no null form and completes
            // the three originals that have no flag; a value of 0 is sent as 0.
            this.Adapter.UpdateCommand.Parameters[93].Value = ((int)(Original_tucNoEnreg));
            // From slot 94 on, each original becomes two slots. The even slot is a flag holding a
            // boxed int, 1 when the original is null and 0 when it has a value. The odd slot that
            // follows holds DBNull or the value. In SQL an equality test against NULL is never
            // true, so the flag is how a statement can recognise a null original. For
            // Original_tucCodeMillesime, whose new slot is 3, the flag is 2 × 3 + 88 = 94 and the
            // value is 95.
            if ((Original_tucCodeMillesime == null)) {
                // The boxed int 1 is the only flag value written for a null original, and 0 the
                // only one written for a present original; no other flag value ever occurs.
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                // With the flag at 1, the value slot is still set to DBNull rather than keeping
                // whatever the previous call stored. Every slot is therefore fresh on every call.
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            else {
                // Flag 0 goes with the string in slot 95. An empty original string counts as
                // present here, because only a null reference takes the flag-1 branch.
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((string)(Original_tucCodeMillesime));
            }
            // Original_tucCodeMission comes from new slot 4, so its flag is at 96 and its value at
            // 97.
            if ((Original_tucCodeMission == null)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((string)(Original_tucCodeMission));
            }
            // Original_tucCodeGroupe uses flag 98 and value 99.
            if ((Original_tucCodeGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((string)(Original_tucCodeGroupe));
            }
            // Original_tucCodeEntite uses flag 100 and value 101.
            if ((Original_tucCodeEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((string)(Original_tucCodeEntite));
            }
            // Original_tucCodeDossier uses flag 102 and value 103.
            if ((Original_tucCodeDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((string)(Original_tucCodeDossier));
            }
            // Original_tucCodeProduit uses flag 104 and value 105.
            if ((Original_tucCodeProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((string)(Original_tucCodeProduit));
            }
            // Original_tucCodeCollabo1, with flag 106 and value 107, is the last of the leading
            // code pairs.
            if ((Original_tucCodeCollabo1 == null)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((string)(Original_tucCodeCollabo1));
            }
            // For Nullable originals the branch order flips: HasValue comes first and yields flag
            // 0, and the empty case yields flag 1. Reading string and Nullable blocks side by side
            // is easy to get wrong, but in every pair a flag of 1 means the original was null.
            if ((Original_tucDateDeb.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((System.DateTime)(Original_tucDateDeb.Value));
            }
            else {
                // An empty Original_tucDateDeb gives flag 1 and DBNull, the same pair that a null
                // original string produces.
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            // Original_tucDateFin comes from new slot 11, giving flag 110 and value 111.
            if ((Original_tucDateFin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((System.DateTime)(Original_tucDateFin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            // Original_tucDureeMinutesTotal uses flag 112 and value 113, and the value is
            // unwrapped as a float.
            if ((Original_tucDureeMinutesTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((float)(Original_tucDureeMinutesTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            if ((Original_tucCalc1DureeJours.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((float)(Original_tucCalc1DureeJours.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            // Original_tucCalc1DureeHeure is a DateTime, like its new value at slot 14. It uses
            // flag 116 and value 117.
            if ((Original_tucCalc1DureeHeure.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((System.DateTime)(Original_tucCalc1DureeHeure.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((Original_tucCalc2DureeMinutes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((float)(Original_tucCalc2DureeMinutes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((Original_tucCalc2DureeHeures.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((float)(Original_tucCalc2DureeHeures.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            // Original_tucCalc2HourMinChaine starts the run of 25 string pairs, which ends at
            // 170/171. Its flag is at 122 and its value at 123.
            if ((Original_tucCalc2HourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((string)(Original_tucCalc2HourMinChaine));
            }
            if ((Original_tucLibelleEntite == null)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((string)(Original_tucLibelleEntite));
            }
            if ((Original_tucLibelleCollabo1 == null)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((string)(Original_tucLibelleCollabo1));
            }
            if ((Original_tucLibelleDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((string)(Original_tucLibelleDossier));
            }
            if ((Original_tucLibelleGroupe == null)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((string)(Original_tucLibelleGroupe));
            }
            if ((Original_tucLibelleProduit == null)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((string)(Original_tucLibelleProduit));
            }
            if ((Original_tucLibelleMission == null)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((string)(Original_tucLibelleMission));
            }
            // Original_tucDosResponsableEntreprise uses flag 136 and value 137, matching new slot
            // 24.
            if ((Original_tucDosResponsableEntreprise == null)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((string)(Original_tucDosResponsableEntreprise));
            }
            if ((Original_tucDosRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((string)(Original_tucDosRaisonSociale));
            }
            if ((Original_tucDosFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((string)(Original_tucDosFormeJuridique));
            }
            if ((Original_tucDosAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((string)(Original_tucDosAdresse1));
            }
            if ((Original_tucDosAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((string)(Original_tucDosAdresse2));
            }
            if ((Original_tucDosAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((string)(Original_tucDosAdresse3));
            }
            // Original_tucDosCodePostal uses flag 148 and value 149, matching new slot 30.
            if ((Original_tucDosCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((string)(Original_tucDosCodePostal));
            }
            if ((Original_tucDosCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((string)(Original_tucDosCommune));
            }
            if ((Original_tucDosTelephone == null)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((string)(Original_tucDosTelephone));
            }
            if ((Original_tucDosResponsableEntrepriseDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[155].Value = ((string)(Original_tucDosResponsableEntrepriseDossier));
            }
            if ((Original_tucDosEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[157].Value = ((string)(Original_tucDosEmail));
            }
            if ((Original_tucDosLibelleRespDossier == null)) {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[159].Value = ((string)(Original_tucDosLibelleRespDossier));
            }
            if ((Original_tucLibelleExpComptSign == null)) {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[161].Value = ((string)(Original_tucLibelleExpComptSign));
            }
            if ((Original_tucAdrAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[163].Value = ((string)(Original_tucAdrAdresse1));
            }
            if ((Original_tucAdrAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[165].Value = ((string)(Original_tucAdrAdresse2));
            }
            if ((Original_tucAdrAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[167].Value = ((string)(Original_tucAdrAdresse3));
            }
            if ((Original_tucAdrCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[169].Value = ((string)(Original_tucAdrCodePostal));
            }
            // Original_tucAdrCommune, with flag 170 and value 171, is the last pair of the string
            // run.
            if ((Original_tucAdrCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[171].Value = ((string)(Original_tucAdrCommune));
            }
            // Original_tucDureeHeureColDteDosMisAct uses flag 172 and value 173, and a present
            // value is unwrapped as a DateTime.
            if ((Original_tucDureeHeureColDteDosMisAct.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[173].Value = ((System.DateTime)(Original_tucDureeHeureColDteDosMisAct.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            if ((Original_tucCodeFrequence == null)) {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[175].Value = ((string)(Original_tucCodeFrequence));
            }
            if ((Original_tucLibelleFrequence == null)) {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[177].Value = ((string)(Original_tucLibelleFrequence));
            }
            if ((Original_tucDureeMinutesTotFreq.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[179].Value = ((float)(Original_tucDureeMinutesTotFreq.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            if ((Original_tucDureeTotCollabo1Chaine == null)) {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[181].Value = ((string)(Original_tucDureeTotCollabo1Chaine));
            }
            if ((Original_tucDureeTotDossierChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[183].Value = ((string)(Original_tucDureeTotDossierChaine));
            }
            // Original_tucDateDebFrm and Original_tucDateFinFrm use the pairs 184/185 and 186/187,
            // matching new slots 48 and 49.
            if ((Original_tucDateDebFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[185].Value = ((System.DateTime)(Original_tucDateDebFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            if ((Original_tucDateFinFrm.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[187].Value = ((System.DateTime)(Original_tucDateFinFrm.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            if ((Original_tucCalc3HourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[189].Value = ((string)(Original_tucCalc3HourMinChaine));
            }
            if ((Original_tucDureeTotGeneralChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[191].Value = ((string)(Original_tucDureeTotGeneralChaine));
            }
            if ((Original_tucDureeMinutesClotTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[193].Value = ((float)(Original_tucDureeMinutesClotTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            if ((Original_tucDureeMinutesReportTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[195].Value = ((float)(Original_tucDureeMinutesReportTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[195].Value = global::System.DBNull.Value;
            }
            // Original_tucQuantieme is unwrapped as an int into slot 197. An original of 0 gives
            // flag 0 and value 0, which differs from the null case of flag 1 and DBNull.
            if ((Original_tucQuantieme.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[197].Value = ((int)(Original_tucQuantieme.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[197].Value = global::System.DBNull.Value;
            }
            if ((Original_tucTypeGestionBudgetMission == null)) {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[199].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[199].Value = ((string)(Original_tucTypeGestionBudgetMission));
            }
            // The nine float originals from here to 217 mirror new slots 56 to 64 pair by pair.
            // Original_tucPrixVenteTotalProBua is at 200 and 201.
            if ((Original_tucPrixVenteTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[201].Value = ((float)(Original_tucPrixVenteTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[201].Value = global::System.DBNull.Value;
            }
            if ((Original_tucPrixRevientTotalProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[203].Value = ((float)(Original_tucPrixRevientTotalProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[203].Value = global::System.DBNull.Value;
            }
            if ((Original_tucPrixVenteUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[205].Value = ((float)(Original_tucPrixVenteUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[205].Value = global::System.DBNull.Value;
            }
            if ((Original_tucPrixRevientUnitaireProBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[207].Value = ((float)(Original_tucPrixRevientUnitaireProBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[207].Value = global::System.DBNull.Value;
            }
            if ((Original_tucPrixVenteTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[209].Value = ((float)(Original_tucPrixVenteTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[209].Value = global::System.DBNull.Value;
            }
            if ((Original_tucPrixRevientTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[211].Value = ((float)(Original_tucPrixRevientTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[211].Value = global::System.DBNull.Value;
            }
            // Original_tucMontantTotalFacture uses flag 212 and value 213.
            if ((Original_tucMontantTotalFacture.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[213].Value = ((float)(Original_tucMontantTotalFacture.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[213].Value = global::System.DBNull.Value;
            }
            if ((Original_tucPrixVenteTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[215].Value = ((float)(Original_tucPrixVenteTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[215].Value = global::System.DBNull.Value;
            }
            if ((Original_tucPrixRevientTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[217].Value = ((float)(Original_tucPrixRevientTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[217].Value = global::System.DBNull.Value;
            }
            // Original_tucCabinetRaisonSociale starts the string pairs that run from 218 to 235.
            if ((Original_tucCabinetRaisonSociale == null)) {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[219].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[219].Value = ((string)(Original_tucCabinetRaisonSociale));
            }
            if ((Original_tucCabinetAdresse1 == null)) {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[221].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[221].Value = ((string)(Original_tucCabinetAdresse1));
            }
            if ((Original_tucCabinetAdresse2 == null)) {
                this.Adapter.UpdateCommand.Parameters[222].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[223].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[222].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[223].Value = ((string)(Original_tucCabinetAdresse2));
            }
            if ((Original_tucCabinetAdresse3 == null)) {
                this.Adapter.UpdateCommand.Parameters[224].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[225].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[224].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[225].Value = ((string)(Original_tucCabinetAdresse3));
            }
            if ((Original_tucCabinetCodePostal == null)) {
                this.Adapter.UpdateCommand.Parameters[226].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[227].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[226].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[227].Value = ((string)(Original_tucCabinetCodePostal));
            }
            if ((Original_tucCabinetCommune == null)) {
                this.Adapter.UpdateCommand.Parameters[228].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[229].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[228].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[229].Value = ((string)(Original_tucCabinetCommune));
            }
            if ((Original_tucCabinetFormeJuridique == null)) {
                this.Adapter.UpdateCommand.Parameters[230].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[231].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[230].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[231].Value = ((string)(Original_tucCabinetFormeJuridique));
            }
            if ((Original_tucTotProdHourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[232].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[233].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[232].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[233].Value = ((string)(Original_tucTotProdHourMinChaine));
            }
            if ((Original_tucTotBuaHourMinChaine == null)) {
                this.Adapter.UpdateCommand.Parameters[234].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[235].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[234].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[235].Value = ((string)(Original_tucTotBuaHourMinChaine));
            }
            // Original_tucNombreHeuresTotalBua starts the four float pairs at 236 to 243.
            if ((Original_tucNombreHeuresTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[236].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[237].Value = ((float)(Original_tucNombreHeuresTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[236].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[237].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNombreHeuresTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[238].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[239].Value = ((float)(Original_tucNombreHeuresTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[238].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[239].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNombreMinutesTotalBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[240].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[241].Value = ((float)(Original_tucNombreMinutesTotalBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[240].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[241].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNombreMinutesTotalPro.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[242].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[243].Value = ((float)(Original_tucNombreMinutesTotalPro.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[242].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[243].Value = global::System.DBNull.Value;
            }
            // Original_tucLettreMission is unwrapped as a short into slot 245, with its flag at
            // 244.
            if ((Original_tucLettreMission.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[244].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[245].Value = ((short)(Original_tucLettreMission.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[244].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[245].Value = global::System.DBNull.Value;
            }
            // Original_tucPCentAvancement uses flag 246 and value 247.
            if ((Original_tucPCentAvancement.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[246].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[247].Value = ((float)(Original_tucPCentAvancement.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[246].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[247].Value = global::System.DBNull.Value;
            }
            if ((Original_tucCabinetAdresses == null)) {
                this.Adapter.UpdateCommand.Parameters[248].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[249].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[248].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[249].Value = ((string)(Original_tucCabinetAdresses));
            }
            if ((Original_tucDosAdresses == null)) {
                this.Adapter.UpdateCommand.Parameters[250].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[251].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[250].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[251].Value = ((string)(Original_tucDosAdresses));
            }
            if ((Original_tucLibelleMissionMillesime == null)) {
                this.Adapter.UpdateCommand.Parameters[252].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[253].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[252].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[253].Value = ((string)(Original_tucLibelleMissionMillesime));
            }
            // Original_tucLettreMissionSignee, with flag 254 and value 255, is the second short
            // pair.
            if ((Original_tucLettreMissionSignee.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[254].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[255].Value = ((short)(Original_tucLettreMissionSignee.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[254].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[255].Value = global::System.DBNull.Value;
            }
            // The seven int originals from here to the end mirror new slots 84 to 90.
            // Original_tucNoEnregGrp is at 256 and 257.
            if ((Original_tucNoEnregGrp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[256].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[257].Value = ((int)(Original_tucNoEnregGrp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[256].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[257].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNoEnregMic.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[258].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[259].Value = ((int)(Original_tucNoEnregMic.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[258].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[259].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNoEnregPrd.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[260].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[261].Value = ((int)(Original_tucNoEnregPrd.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[260].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[261].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNoEnregMis.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[262].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[263].Value = ((int)(Original_tucNoEnregMis.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[262].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[263].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNoEnregBua.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[264].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[265].Value = ((int)(Original_tucNoEnregBua.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[264].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[265].Value = global::System.DBNull.Value;
            }
            if ((Original_tucNoEnregMissions.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[266].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[267].Value = ((int)(Original_tucNoEnregMissions.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[266].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[267].Value = global::System.DBNull.Value;
            }
            // Original_tucNoEnregAdresses is the last pair: new slot 90 gives flag 268 and value
            // 269. This is why the command must expose at least 270 parameters, indices 0 to 269.
            if ((Original_tucNoEnregAdresses.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[268].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[269].Value = ((int)(Original_tucNoEnregAdresses.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[268].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[269].Value = global::System.DBNull.Value;
            }
            // The state is saved before anything is opened so the finally block can restore it.
            // The connection is closed afterwards only when it was Closed on entry. A connection
            // the caller had already opened, for example to run several updates, is left open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask rather than
            // by equality. Any state that includes the Open bit counts as open and is not opened a
            // second time.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open can throw. Because that happens before the try block, nothing needs
                // closing, and the exception reaches the caller with all 270 parameters already
                // assigned.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            // Only the execution is inside try; parameter filling and opening come before it. That
            // way the finally block only ever runs for a call that reached the point of executing.
            try {
                // ExecuteNonQuery returns the number of rows the statement reports as affected. A
                // result of 0 means no row met the statement's conditions. The caller has to check
                // for this, because nothing here throws on a count of 0.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The close sits in finally so that a failing ExecuteNonQuery still restores a
                // connection this call opened. The exception itself is not caught and propagates
                // to the caller.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // Close is reached only when this call did the opening. A caller that passed a
                    // Closed connection gets it back Closed, and one that held it Open keeps it
                    // Open.
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // The count is returned only after the connection state has been restored. A failure
            // inside ExecuteNonQuery skips this line, and its exception leaves the method after
            // the finally block has run.
            return returnValue;
        }
    }
}
