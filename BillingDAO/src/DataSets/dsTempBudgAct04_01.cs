/*
 * Each column of a view row gets a pair of helpers. An Is...Null test asks DataRow.IsNull whether
 * the row's value for that column is DBNull, and a Set...Null method writes Convert.DBNull into
 * the same column through the row's indexer. Both reach their column through the row's
 * tableviewTempBudgAct04_01 field, so they read and write the one value store the row shares with
 * its table, and a clear is seen at once by the matching test. Callers that must tell a stored
 * null from a real value should test first. Clearing goes through the setter, which raises the
 * row's usual column-change events and can change its RowState.
 */
namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct04_01 : global::System.Data.DataSet {
        public partial class viewTempBudgAct04_01Row : global::System.Data.DataRow {
            
            /// <summary>
            /// IsNull matches DBNull only. A month-12 value of 0 returns false here, and only a
            /// cell holding DBNull returns true, for example right after SettbqMois12AnneeNull
            /// below has run.
            /// </summary>
            public bool IstbqMois12AnneeNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois12AnneeColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value, so this stores the DataRow's
            /// empty-cell marker, not a CLR null. If the column is defined with AllowDBNull false,
            /// the indexer throws NoNullAllowedException instead of storing it.
            /// </summary>
            public void SettbqMois12AnneeNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois12AnneeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The column object is read from the table field on every call rather than kept in the
            /// row, so the test always uses the column instance the table holds at that moment.
            /// </summary>
            public bool IstbqLibelleEntiteNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleEntiteColumn);
            }
            
            /// <summary>
            /// On an attached row in the Unchanged state, writing through the indexer moves
            /// RowState to Modified. After this clear, GetChanges and any later update pass will
            /// see the row as changed.
            /// </summary>
            public void SettbqLibelleEntiteNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleEntiteColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Traced: with tbqLibelleDossier holding DBNull this returns true. After a value is
            /// assigned it returns false, and after SettbqLibelleDossierNull it returns true again.
            /// </summary>
            public bool IstbqLibelleDossierNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleDossierColumn);
            }
            
            /// <summary>
            /// Only this one cell is written. ColumnChanging and then ColumnChanged fire for
            /// tbqLibelleDossier alone, and a ColumnChanging handler that throws stops the clear
            /// before it is stored.
            /// </summary>
            public void SettbqLibelleDossierNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleDossierColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A date cell holding DBNull carries no DateTime. Checking here lets a caller branch
            /// on an absent start date before it uses the column's value.
            /// </summary>
            public bool IstbqDateDebFrmNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqDateDebFrmColumn);
            }
            
            /// <summary>
            /// Between BeginEdit and EndEdit this write goes to the Proposed version. The Original
            /// and Current values stay as they were until the edit is ended or cancelled.
            /// </summary>
            public void SettbqDateDebFrmNull() {
                this[this.tableviewTempBudgAct04_01.tbqDateDebFrmColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNull(DataColumn) reads the row's Default version, which is Proposed during an
            /// edit. After SettbqDateFinFrmNull inside BeginEdit, this already returns true before
            /// EndEdit is called.
            /// </summary>
            public bool IstbqDateFinFrmNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqDateFinFrmColumn);
            }
            
            /// <summary>
            /// Each setter clears exactly one column. Emptying the whole date range takes both
            /// SettbqDateDebFrmNull and this call, and the end date can be null while the start
            /// date is still set.
            /// </summary>
            public void SettbqDateFinFrmNull() {
                this[this.tableviewTempBudgAct04_01.tbqDateFinFrmColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleProduitNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleProduitColumn);
            }
            
            public void SettbqLibelleProduitNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleProduitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The code columns are tested independently. A row can have a null entity code while
            /// its group, file and mission codes below are filled, so each one needs its own check.
            /// </summary>
            public bool IstbqCodeEntiteNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeEntiteColumn);
            }
            
            /// <summary>
            /// On a Modified row, RejectChanges after this clear puts back the Original value.
            /// IstbqCodeEntiteNull then returns false again if that original was non-null.
            /// </summary>
            public void SettbqCodeEntiteNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeEntiteColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqCodeGroupeNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeGroupeColumn);
            }
            
            public void SettbqCodeGroupeNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeGroupeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Code that uses tbqCodeDossier as a grouping or lookup key should test this first. A
            /// DBNull cell has no key value to compare.
            /// </summary>
            public bool IstbqCodeDossierNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeDossierColumn);
            }
            
            /// <summary>
            /// AcceptChanges after this call makes DBNull the row's Original value, and a later
            /// RejectChanges can no longer bring back the cleared code.
            /// </summary>
            public void SettbqCodeDossierNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeDossierColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqCodeMissionNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeMissionColumn);
            }
            
            public void SettbqCodeMissionNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeMissionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This follows the same IsNull test as the other code columns. It uses the same
            /// default-version rule, so it sees a pending edit before it is committed.
            /// </summary>
            public bool IstbqCodeMillesimeNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeMillesimeColumn);
            }
            
            public void SettbqCodeMillesimeNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeMillesimeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqCodeProduitNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeProduitColumn);
            }
            
            public void SettbqCodeProduitNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeProduitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Collaborator code and label live in separate columns with separate null flags. This
            /// test says nothing about tbqLibelleCollabo, which is checked further down.
            /// </summary>
            public bool IstbqCodeCollaboNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeCollaboColumn);
            }
            
            public void SettbqCodeCollaboNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeCollaboColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A null responsible-file code is reported only when the cell holds DBNull. Any stored
            /// value, including zero or a blank, gives false.
            /// </summary>
            public bool IstbqCodeRespDossierNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeRespDossierColumn);
            }
            
            public void SettbqCodeRespDossierNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeRespDossierColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqCodeExpComptSignNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqCodeExpComptSignColumn);
            }
            
            public void SettbqCodeExpComptSignNull() {
                this[this.tableviewTempBudgAct04_01.tbqCodeExpComptSignColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleMissionNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleMissionColumn);
            }
            
            public void SettbqLibelleMissionNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleMissionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleGroupeNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleGroupeColumn);
            }
            
            public void SettbqLibelleGroupeNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleGroupeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleCollaboNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleCollaboColumn);
            }
            
            public void SettbqLibelleCollaboNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleCollaboColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleRespDossierNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleRespDossierColumn);
            }
            
            public void SettbqLibelleRespDossierNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleRespDossierColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleExpComptSignNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleExpComptSignColumn);
            }
            
            public void SettbqLibelleExpComptSignNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleExpComptSignColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleEquipeNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleEquipeColumn);
            }
            
            public void SettbqLibelleEquipeNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleEquipeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each OrigData label column, its short form and its ordering column below keep
            /// independent null flags. A row can hold a label yet have a null sort value.
            /// </summary>
            public bool IstbqLibelleOrigData01Null() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleOrigData01Column);
            }
            
            public void SettbqLibelleOrigData01Null() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleOrigData01Column] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleReduitOrigData01Null() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleReduitOrigData01Column);
            }
            
            public void SettbqLibelleReduitOrigData01Null() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleReduitOrigData01Column] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleOrigData02Null() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleOrigData02Column);
            }
            
            public void SettbqLibelleOrigData02Null() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleOrigData02Column] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleReduitOrigData02Null() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleReduitOrigData02Column);
            }
            
            public void SettbqLibelleReduitOrigData02Null() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleReduitOrigData02Column] = global::System.Convert.DBNull;
            }
            
            public bool IstbqLibelleMissionMillesimeNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqLibelleMissionMillesimeColumn);
            }
            
            public void SettbqLibelleMissionMillesimeNull() {
                this[this.tableviewTempBudgAct04_01.tbqLibelleMissionMillesimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// tbqNoEnregMission is tested like every other column here. Whether a record number is
            /// present is known only from DBNull, not from a sentinel value.
            /// </summary>
            public bool IstbqNoEnregMissionNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqNoEnregMissionColumn);
            }
            
            public void SettbqNoEnregMissionNull() {
                this[this.tableviewTempBudgAct04_01.tbqNoEnregMissionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Code that sorts on tbqOrderByOrigData01 should check this first, since a DBNull cell
            /// holds no value to compare with the filled ones.
            /// </summary>
            public bool IstbqOrderByOrigData01Null() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqOrderByOrigData01Column);
            }
            
            public void SettbqOrderByOrigData01Null() {
                this[this.tableviewTempBudgAct04_01.tbqOrderByOrigData01Column] = global::System.Convert.DBNull;
            }
            
            public bool IstbqOrderByOrigData02Null() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqOrderByOrigData02Column);
            }
            
            public void SettbqOrderByOrigData02Null() {
                this[this.tableviewTempBudgAct04_01.tbqOrderByOrigData02Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// tbqOrigData and tbqTypeData are separate columns with their own tests, so one can be
            /// null while the other holds a value.
            /// </summary>
            public bool IstbqOrigDataNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqOrigDataColumn);
            }
            
            public void SettbqOrigDataNull() {
                this[this.tableviewTempBudgAct04_01.tbqOrigDataColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqTypeDataNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqTypeDataColumn);
            }
            
            public void SettbqTypeDataNull() {
                this[this.tableviewTempBudgAct04_01.tbqTypeDataColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The activity flag columns report null only for DBNull. A stored false is a value, so
            /// this returns false for it.
            /// </summary>
            public bool IstbqActiviteNonFacturableNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqActiviteNonFacturableColumn);
            }
            
            public void SettbqActiviteNonFacturableNull() {
                this[this.tableviewTempBudgAct04_01.tbqActiviteNonFacturableColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqActiviteNonPrevueNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqActiviteNonPrevueColumn);
            }
            
            public void SettbqActiviteNonPrevueNull() {
                this[this.tableviewTempBudgAct04_01.tbqActiviteNonPrevueColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each month from Mois01 to Mois03 has four measure columns, and every one has its own
            /// null test and setter. A month can hold a null sale price next to a filled duration.
            /// </summary>
            public bool IstbqMois01PrixVenteTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois01PrixVenteTotalColumn);
            }
            
            /// <summary>
            /// Clearing one month's total leaves the other measures and months as they are. Code
            /// that adds months together must check each column before reading it.
            /// </summary>
            public void SettbqMois01PrixVenteTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois01PrixVenteTotalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqMois01PrixRevientTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois01PrixRevientTotalColumn);
            }
            
            public void SettbqMois01PrixRevientTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois01PrixRevientTotalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A duration of 0 minutes is a value, so this returns false for it. Only a month whose
            /// duration cell is DBNull reports null here.
            /// </summary>
            public bool IstbqMois01DureeMinutesTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois01DureeMinutesTotalColumn);
            }
            
            public void SettbqMois01DureeMinutesTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois01DureeMinutesTotalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The decimal-hour column is tested on its own. A null here does not follow from, or
            /// lead to, a null in tbqMois01DureeMinutesTotal.
            /// </summary>
            public bool IstbqMois01HeureDecimaleTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois01HeureDecimaleTotalColumn);
            }
            
            public void SettbqMois01HeureDecimaleTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois01HeureDecimaleTotalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Month 02 repeats the month 01 layout column for column. Callers that loop over
            /// months can pair each test with its setter by name.
            /// </summary>
            public bool IstbqMois02PrixVenteTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois02PrixVenteTotalColumn);
            }
            
            public void SettbqMois02PrixVenteTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois02PrixVenteTotalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqMois02PrixRevientTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois02PrixRevientTotalColumn);
            }
            
            public void SettbqMois02PrixRevientTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois02PrixRevientTotalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// As with month 01, the minute total is checked apart from the price columns. A clear
            /// through the setter below is seen here right away.
            /// </summary>
            public bool IstbqMois02DureeMinutesTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois02DureeMinutesTotalColumn);
            }
            
            public void SettbqMois02DureeMinutesTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois02DureeMinutesTotalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqMois02HeureDecimaleTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois02HeureDecimaleTotalColumn);
            }
            
            public void SettbqMois02HeureDecimaleTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois02HeureDecimaleTotalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Month 03 follows the same four-column layout. Each test reads only its own column
            /// through the table field.
            /// </summary>
            public bool IstbqMois03PrixVenteTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois03PrixVenteTotalColumn);
            }
            
            public void SettbqMois03PrixVenteTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois03PrixVenteTotalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqMois03PrixRevientTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois03PrixRevientTotalColumn);
            }
            
            public void SettbqMois03PrixRevientTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois03PrixRevientTotalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IstbqMois03DureeMinutesTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois03DureeMinutesTotalColumn);
            }
            
            /// <summary>
            /// Clearing month 03's minute total writes DBNull to that one cell. It raises change
            /// events and can mark the row Modified, just like the setters above.
            /// </summary>
            public void SettbqMois03DureeMinutesTotalNull() {
                this[this.tableviewTempBudgAct04_01.tbqMois03DureeMinutesTotalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This last test reads the month 03 decimal-hour column through IsNull, like every
            /// other test in the row. It returns true only while that cell holds DBNull.
            /// </summary>
            public bool IstbqMois03HeureDecimaleTotalNull() {
                return this.IsNull(this.tableviewTempBudgAct04_01.tbqMois03HeureDecimaleTotalColumn);
            }
        }
    }
}
