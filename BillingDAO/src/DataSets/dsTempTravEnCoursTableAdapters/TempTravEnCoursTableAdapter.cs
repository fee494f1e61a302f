/*
 * Writes one row into a data source through the adapter's InsertCommand. The single Insert method
 * copies its 45 arguments, in order, into parameter slots 0 to 44 of that command. Absent nullable
 * values and null strings become DBNull.Value, except ttcNoPoste, which must not be null. It then
 * runs the command on the command's own connection and returns the row count reported by
 * ExecuteNonQuery. The connection is left in the open or closed state it had before the call.
 */
namespace BillingDAO.DataSets.dsTempTravEnCoursTableAdapters {
    public partial class TempTravEnCoursTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        ///Insert a row into the data source.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string ttcNoPoste, int ttcNoEnreg, global::System.Nullable<global::System.DateTime> ttcDateAffichee, global::System.Nullable<global::System.DateTime> ttcDateFacture, global::System.Nullable<global::System.DateTime> ttcMoisLigneFacture, global::System.Nullable<global::System.DateTime> ttcDateProduction, global::System.Nullable<global::System.DateTime> ttcMoisProduction, global::System.Nullable<global::System.DateTime> ttcMoisAffiche, string ttcLibelle, global::System.Nullable<float> ttcHeures, global::System.Nullable<float> ttcTaux, global::System.Nullable<float> ttcTecDebut, global::System.Nullable<float> ttcProdRealisee, global::System.Nullable<float> ttcFraisDebours, global::System.Nullable<float> ttcTotalAFacturer, global::System.Nullable<float> ttcCumul, global::System.Nullable<float> ttcFacturation, global::System.Nullable<float> ttcTecFin, global::System.Nullable<float> ttcTecFinAffiche, global::System.Nullable<global::System.DateTime> ttcMois, string ttcCodeEntite, string ttcCodeGroupe, string ttcCodeDossier, string ttcCodeMission, string ttcCodeMillesime, string ttcCodeCollabo, string ttcLibelleDossier, string ttcLibelleGroupe, string ttcLibelleMission, string ttcLibelleProduit, string ttcLibelleCollabo, string ttcQualifCollabo, string ttcOrigLigne, global::System.Nullable<int> ttcNoEnregProduction, string ttcTypeCatProduction, global::System.Nullable<float> ttcPrixUnitaireProduction, global::System.Nullable<float> ttcTecDebProduction, global::System.Nullable<float> ttcTecFinProduction, string ttcLibelleEntite, string ttcCodeQualifCollabo, global::System.Nullable<int> ttcNoEnregGrp, global::System.Nullable<int> ttcNoEnregMic, global::System.Nullable<int> ttcNoEnregMis, global::System.Nullable<int> ttcNoEnregDos, global::System.Nullable<int> ttcNoEnregPrdQualif) {
            // ttcNoPoste is the only reference-type argument that is rejected when null. It is
            // checked before any parameter is touched, so a null here throws ArgumentNullException
            // while the command still holds whatever values an earlier call left in it.
            if ((ttcNoPoste == null)) {
                throw new global::System.ArgumentNullException("ttcNoPoste");
            } else {
                // Parameters are set by position, not by name. Each index must match the slot
                // order already in InsertCommand's Parameters collection. Moving or inserting an
                // argument without renumbering would shift every later value into the wrong
                // column.
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(ttcNoPoste));
            }
            // ttcNoEnreg is a plain int, so it needs no null branch and is always written. A zero
            // or negative number is passed through unchanged; nothing here checks its range or
            // uniqueness.
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(ttcNoEnreg));
            // Each nullable DateTime follows the same two-way pattern. HasValue true writes the
            // unwrapped DateTime, and false writes DBNull.Value. For example, a null
            // ttcDateAffichee leaves slot 2 holding DBNull.
            if ((ttcDateAffichee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((System.DateTime)(ttcDateAffichee.Value));
            } else {
                // DBNull.Value is how ADO.NET marks a database NULL on a parameter. A bare C# null
                // in Value is not treated the same way by providers, which is why the code never
                // assigns one.
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((ttcDateFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((System.DateTime)(ttcDateFacture.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((ttcMoisLigneFacture.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((System.DateTime)(ttcMoisLigneFacture.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((ttcDateProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((System.DateTime)(ttcDateProduction.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((ttcMoisProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((System.DateTime)(ttcMoisProduction.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((ttcMoisAffiche.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((System.DateTime)(ttcMoisAffiche.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            // Optional strings use the reverse test: null maps to DBNull.Value, and any other
            // string is stored as given, with no trimming or length check before it reaches the
            // command.
            if ((ttcLibelle == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(ttcLibelle));
            }
            // Numeric amounts are Nullable<float>, so they are sent as single-precision values.
            // For example, ttcHeures = 7.5f puts 7.5f in slot 9, while ttcHeures = null puts
            // DBNull there.
            if ((ttcHeures.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((float)(ttcHeures.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((ttcTaux.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((float)(ttcTaux.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((ttcTecDebut.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((float)(ttcTecDebut.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((ttcProdRealisee.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((float)(ttcProdRealisee.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((ttcFraisDebours.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((float)(ttcFraisDebours.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((ttcTotalAFacturer.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((float)(ttcTotalAFacturer.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((ttcCumul.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((float)(ttcCumul.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((ttcFacturation.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((float)(ttcFacturation.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((ttcTecFin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((float)(ttcTecFin.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((ttcTecFinAffiche.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((float)(ttcTecFinAffiche.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            // ttcMois is a DateTime placed at slot 19, after the run of float slots 9 to 18. Slots
            // are ordered by the argument list, not grouped by type.
            if ((ttcMois.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((System.DateTime)(ttcMois.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            // Slots 20 to 25 take the code strings (entity, group, file, mission, millesime,
            // collaborator). Each null one becomes DBNull on its own, so any subset can be left
            // empty.
            if ((ttcCodeEntite == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(ttcCodeEntite));
            }
            if ((ttcCodeGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(ttcCodeGroupe));
            }
            if ((ttcCodeDossier == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(ttcCodeDossier));
            }
            if ((ttcCodeMission == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(ttcCodeMission));
            }
            if ((ttcCodeMillesime == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(ttcCodeMillesime));
            }
            if ((ttcCodeCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(ttcCodeCollabo));
            }
            // Slots 26 to 32 take the descriptive labels and ttcOrigLigne. They follow the same
            // null-to-DBNull rule as the codes above.
            if ((ttcLibelleDossier == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(ttcLibelleDossier));
            }
            if ((ttcLibelleGroupe == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(ttcLibelleGroupe));
            }
            if ((ttcLibelleMission == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(ttcLibelleMission));
            }
            if ((ttcLibelleProduit == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(ttcLibelleProduit));
            }
            if ((ttcLibelleCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(ttcLibelleCollabo));
            }
            if ((ttcQualifCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(ttcQualifCollabo));
            }
            if ((ttcOrigLigne == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(ttcOrigLigne));
            }
            // Slot 33 switches back to a nullable int. The branch must unwrap with .Value only
            // when HasValue is true, since reading Value on an empty Nullable throws
            // InvalidOperationException.
            if ((ttcNoEnregProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((int)(ttcNoEnregProduction.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((ttcTypeCatProduction == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(ttcTypeCatProduction));
            }
            // Slots 35 to 37 take the production price and the start and end amounts as nullable
            // floats, the same way as slots 9 to 18.
            if ((ttcPrixUnitaireProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((float)(ttcPrixUnitaireProduction.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((ttcTecDebProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((float)(ttcTecDebProduction.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((ttcTecFinProduction.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((float)(ttcTecFinProduction.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((ttcLibelleEntite == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(ttcLibelleEntite));
            }
            if ((ttcCodeQualifCollabo == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            } else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(ttcCodeQualifCollabo));
            }
            // Slots 40 to 44 carry the five nullable record numbers. Each one is independent, so a
            // row can be inserted with any mix of them set or left as DBNull.
            if ((ttcNoEnregGrp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((int)(ttcNoEnregGrp.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((ttcNoEnregMic.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((int)(ttcNoEnregMic.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((ttcNoEnregMis.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((int)(ttcNoEnregMis.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((ttcNoEnregDos.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((int)(ttcNoEnregDos.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            // Slot 44 is the last one filled, giving 45 parameters in total (indexes 0 to 44).
            if ((ttcNoEnregPrdQualif.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((int)(ttcNoEnregPrdQualif.Value));
            } else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            // The state is captured before anything is opened. The finally block later relies on
            // this snapshot to tell a connection it opened itself from one the caller had already
            // opened.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the code masks it with Open instead of testing
            // for equality. A state that includes Open together with another flag still counts as
            // open and is not reopened.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // The connection is opened only when the Open flag is absent. A connection the
                // caller already opened is reused as is, along with anything the caller set up on
                // it.
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows affected, so a successful single-row
                // insert normally yields 1. Any database error propagates out of this method after
                // the finally block runs.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // Only a connection that was exactly Closed before the call is closed again, and
                // this runs even when ExecuteNonQuery throws. A connection the caller had open
                // stays open for the caller to manage.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The affected-row count goes back to the caller unchanged; this method does no check
            // of it.
            return returnValue;
        }
    }
}
