/*
 * Gives a typed DataTable for TempBudgAct04 rows three things: a lookup by composite key, a Clone
 * that keeps the derived table type, and a set of fields that hold the table's DataColumn objects,
 * filled by name. The cloning path runs Clone, then base.Clone, which calls CreateInstance to
 * build an empty TempBudgAct04DataTable with the copied schema, then InitVars on that new
 * instance. InitVars is the only code here that writes the column fields, and it only reads
 * columns already in the Columns collection. It must run after those columns exist, or the fields
 * stay null.
 */
namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct04_00 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TempBudgAct04DataTable : global::System.Data.TypedTableBase<TempBudgAct04Row> {
            
            /// <summary>
            /// Finds a row by its primary key. The three arguments go into an object array, in
            /// order, and are passed to DataRowCollection.Find, which matches them by position
            /// against the table's primary key columns. Call it as
            /// FindBytbqNoPostetbqNoEnregtbqCodeApplication("A", 5, "B") and it returns the row
            /// whose key values are "A", 5 and "B", typed as TempBudgAct04Row, or null when no row
            /// has that key. Find throws MissingPrimaryKeyException if the table has no primary
            /// key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TempBudgAct04Row FindBytbqNoPostetbqNoEnregtbqCodeApplication(string tbqNoPoste, int tbqNoEnreg, string tbqCodeApplication) {
                // The array order must follow the order of the primary key columns. Find also
                // throws ArgumentException when the number of values differs from the number of
                // key columns, so adding or removing a key column means changing this array and
                // the method signature together.
                return ((TempBudgAct04Row)(this.Rows.Find(new object[] {
                            tbqNoPoste,
                            tbqNoEnreg,
                            tbqCodeApplication})));
            }
            
            /// <summary>
            /// Copies the table's schema but no rows, as DataTable.Clone does, and returns the copy
            /// as a TempBudgAct04DataTable whose column fields are already bound. Callers can cast
            /// the result to TempBudgAct04DataTable and use its typed members directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                // base.Clone builds the new table through the CreateInstance override below, so
                // the object it returns really is a TempBudgAct04DataTable and this cast succeeds.
                // If CreateInstance returned a plain DataTable, this cast would throw
                // InvalidCastException.
                TempBudgAct04DataTable cln = ((TempBudgAct04DataTable)(base.Clone()));
                // base.Clone copies columns into the new table's Columns collection but does not
                // set this class's column fields. InitVars looks each column up by name in the
                // clone's own collection, so the typed fields of the copy point at the copy's
                // columns.
                cln.InitVars();
                // The clone is returned only after its column fields are bound, so the caller
                // never sees a half-set-up table.
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this whenever it needs a new empty table of the same runtime type,
            /// as in the base.Clone call above. Returning the derived type lets Clone keep the
            /// typed table, its row type and its column fields; it creates nothing else.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                // A new, empty table. Columns and fields are set up later by the caller's path,
                // for Clone by the InitVars call that follows the base copy.
                return new TempBudgAct04DataTable();
            }
            
            /// <summary>
            /// Fills every column field by reading base.Columns with the column's name. It creates
            /// no columns, changes no schema and touches no rows, so it can safely run again on a
            /// table whose columns are already in place, as Clone does on each copy. The
            /// DataColumnCollection string indexer returns null for a name it does not hold. A
            /// column renamed or removed in the schema therefore leaves its field null with no
            /// error here, and the failure shows up only later, in code that reads that field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                // The first three lookups fill the fields for tbqNoPoste, tbqNoEnreg and
                // tbqCodeApplication, the same names and order as the parameters of the Find
                // method above.
                this.columntbqNoPoste = base.Columns["tbqNoPoste"];
                this.columntbqNoEnreg = base.Columns["tbqNoEnreg"];
                this.columntbqCodeApplication = base.Columns["tbqCodeApplication"];
                // The tbqCode fields, from tbqCodeEntite to tbqCodeExpComptSign, are looked up one
                // per column in the order they are listed. The order of these assignments does not
                // matter for correctness, because each one is an independent lookup by name.
                this.columntbqCodeEntite = base.Columns["tbqCodeEntite"];
                this.columntbqCodeGroupe = base.Columns["tbqCodeGroupe"];
                this.columntbqCodeDossier = base.Columns["tbqCodeDossier"];
                this.columntbqCodeMission = base.Columns["tbqCodeMission"];
                this.columntbqCodeMillesime = base.Columns["tbqCodeMillesime"];
                this.columntbqCodeProduit = base.Columns["tbqCodeProduit"];
                this.columntbqCodeCollabo = base.Columns["tbqCodeCollabo"];
                this.columntbqCodeRespDossier = base.Columns["tbqCodeRespDossier"];
                this.columntbqCodeExpComptSign = base.Columns["tbqCodeExpComptSign"];
                // The tbqLibelle fields come next, from tbqLibelleMission to
                // tbqLibelleMissionMillesime. For OrigData01 and OrigData02 there is both a
                // tbqLibelle and a tbqLibelleReduit column, so each of those two gets two separate
                // lookups.
                this.columntbqLibelleMission = base.Columns["tbqLibelleMission"];
                this.columntbqLibelleEntite = base.Columns["tbqLibelleEntite"];
                this.columntbqLibelleGroupe = base.Columns["tbqLibelleGroupe"];
                this.columntbqLibelleDossier = base.Columns["tbqLibelleDossier"];
                this.columntbqLibelleProduit = base.Columns["tbqLibelleProduit"];
                this.columntbqLibelleCollabo = base.Columns["tbqLibelleCollabo"];
                this.columntbqLibelleRespDossier = base.Columns["tbqLibelleRespDossier"];
                this.columntbqLibelleExpComptSign = base.Columns["tbqLibelleExpComptSign"];
                this.columntbqLibelleEquipe = base.Columns["tbqLibelleEquipe"];
                this.columntbqLibelleOrigData01 = base.Columns["tbqLibelleOrigData01"];
                this.columntbqLibelleReduitOrigData01 = base.Columns["tbqLibelleReduitOrigData01"];
                this.columntbqLibelleOrigData02 = base.Columns["tbqLibelleOrigData02"];
                this.columntbqLibelleReduitOrigData02 = base.Columns["tbqLibelleReduitOrigData02"];
                this.columntbqLibelleMissionMillesime = base.Columns["tbqLibelleMissionMillesime"];
                // Standalone columns, each a single field with no monthly counterpart:
                // tbqNoEnregMission, the two tbqOrderByOrigData columns, tbqOrigData, tbqTypeData,
                // the two tbqActivite flags, the tbqPlanDeChargeCollabo columns and the
                // tbqDateDebFrm and tbqDateFinFrm pair.
                this.columntbqNoEnregMission = base.Columns["tbqNoEnregMission"];
                this.columntbqOrderByOrigData01 = base.Columns["tbqOrderByOrigData01"];
                this.columntbqOrderByOrigData02 = base.Columns["tbqOrderByOrigData02"];
                this.columntbqOrigData = base.Columns["tbqOrigData"];
                this.columntbqTypeData = base.Columns["tbqTypeData"];
                this.columntbqActiviteNonFacturable = base.Columns["tbqActiviteNonFacturable"];
                this.columntbqActiviteNonPrevue = base.Columns["tbqActiviteNonPrevue"];
                this.columntbqTotalPlanDeChargeCollabo = base.Columns["tbqTotalPlanDeChargeCollabo"];
                this.columntbqDetailPlanDeChargeCollabo = base.Columns["tbqDetailPlanDeChargeCollabo"];
                this.columntbqLibelleForTotalPlanDeChargeCollabo = base.Columns["tbqLibelleForTotalPlanDeChargeCollabo"];
                this.columntbqDateDebFrm = base.Columns["tbqDateDebFrm"];
                this.columntbqDateFinFrm = base.Columns["tbqDateFinFrm"];
                // From here to month 12, each month 01 to 12 gets the same six measures in the
                // same order: PrixVenteTotal, PrixRevientTotal, EcartPrixVentePrixRevientTotal,
                // DureeMinutesTotal, HeureDecimaleTotal and HourMinChaineTotal. That makes 12 × 6
                // = 72 fields. For month 03, for example, the six run from tbqMois03PrixVenteTotal
                // to tbqMois03HourMinChaineTotal.
                this.columntbqMois01PrixVenteTotal = base.Columns["tbqMois01PrixVenteTotal"];
                this.columntbqMois01PrixRevientTotal = base.Columns["tbqMois01PrixRevientTotal"];
                this.columntbqMois01EcartPrixVentePrixRevientTotal = base.Columns["tbqMois01EcartPrixVentePrixRevientTotal"];
                this.columntbqMois01DureeMinutesTotal = base.Columns["tbqMois01DureeMinutesTotal"];
                this.columntbqMois01HeureDecimaleTotal = base.Columns["tbqMois01HeureDecimaleTotal"];
                this.columntbqMois01HourMinChaineTotal = base.Columns["tbqMois01HourMinChaineTotal"];
                // Month 02 repeats the six-measure pattern. A new measure added to one month needs
                // its own field and lookup in each of the twelve months, and in the tbqTotalGen
                // group, for the set to stay uniform.
                this.columntbqMois02PrixVenteTotal = base.Columns["tbqMois02PrixVenteTotal"];
                this.columntbqMois02PrixRevientTotal = base.Columns["tbqMois02PrixRevientTotal"];
                this.columntbqMois02EcartPrixVentePrixRevientTotal = base.Columns["tbqMois02EcartPrixVentePrixRevientTotal"];
                this.columntbqMois02DureeMinutesTotal = base.Columns["tbqMois02DureeMinutesTotal"];
                this.columntbqMois02HeureDecimaleTotal = base.Columns["tbqMois02HeureDecimaleTotal"];
                this.columntbqMois02HourMinChaineTotal = base.Columns["tbqMois02HourMinChaineTotal"];
                this.columntbqMois03PrixVenteTotal = base.Columns["tbqMois03PrixVenteTotal"];
                this.columntbqMois03PrixRevientTotal = base.Columns["tbqMois03PrixRevientTotal"];
                this.columntbqMois03EcartPrixVentePrixRevientTotal = base.Columns["tbqMois03EcartPrixVentePrixRevientTotal"];
                this.columntbqMois03DureeMinutesTotal = base.Columns["tbqMois03DureeMinutesTotal"];
                this.columntbqMois03HeureDecimaleTotal = base.Columns["tbqMois03HeureDecimaleTotal"];
                this.columntbqMois03HourMinChaineTotal = base.Columns["tbqMois03HourMinChaineTotal"];
                this.columntbqMois04PrixVenteTotal = base.Columns["tbqMois04PrixVenteTotal"];
                this.columntbqMois04PrixRevientTotal = base.Columns["tbqMois04PrixRevientTotal"];
                this.columntbqMois04EcartPrixVentePrixRevientTotal = base.Columns["tbqMois04EcartPrixVentePrixRevientTotal"];
                this.columntbqMois04DureeMinutesTotal = base.Columns["tbqMois04DureeMinutesTotal"];
                this.columntbqMois04HeureDecimaleTotal = base.Columns["tbqMois04HeureDecimaleTotal"];
                this.columntbqMois04HourMinChaineTotal = base.Columns["tbqMois04HourMinChaineTotal"];
                this.columntbqMois05PrixVenteTotal = base.Columns["tbqMois05PrixVenteTotal"];
                this.columntbqMois05PrixRevientTotal = base.Columns["tbqMois05PrixRevientTotal"];
                this.columntbqMois05EcartPrixVentePrixRevientTotal = base.Columns["tbqMois05EcartPrixVentePrixRevientTotal"];
                this.columntbqMois05DureeMinutesTotal = base.Columns["tbqMois05DureeMinutesTotal"];
                this.columntbqMois05HeureDecimaleTotal = base.Columns["tbqMois05HeureDecimaleTotal"];
                this.columntbqMois05HourMinChaineTotal = base.Columns["tbqMois05HourMinChaineTotal"];
                this.columntbqMois06PrixVenteTotal = base.Columns["tbqMois06PrixVenteTotal"];
                this.columntbqMois06PrixRevientTotal = base.Columns["tbqMois06PrixRevientTotal"];
                this.columntbqMois06EcartPrixVentePrixRevientTotal = base.Columns["tbqMois06EcartPrixVentePrixRevientTotal"];
                this.columntbqMois06DureeMinutesTotal = base.Columns["tbqMois06DureeMinutesTotal"];
                this.columntbqMois06HeureDecimaleTotal = base.Columns["tbqMois06HeureDecimaleTotal"];
                this.columntbqMois06HourMinChaineTotal = base.Columns["tbqMois06HourMinChaineTotal"];
                this.columntbqMois07PrixVenteTotal = base.Columns["tbqMois07PrixVenteTotal"];
                this.columntbqMois07PrixRevientTotal = base.Columns["tbqMois07PrixRevientTotal"];
                this.columntbqMois07EcartPrixVentePrixRevientTotal = base.Columns["tbqMois07EcartPrixVentePrixRevientTotal"];
                this.columntbqMois07DureeMinutesTotal = base.Columns["tbqMois07DureeMinutesTotal"];
                this.columntbqMois07HeureDecimaleTotal = base.Columns["tbqMois07HeureDecimaleTotal"];
                this.columntbqMois07HourMinChaineTotal = base.Columns["tbqMois07HourMinChaineTotal"];
                this.columntbqMois08PrixVenteTotal = base.Columns["tbqMois08PrixVenteTotal"];
                this.columntbqMois08PrixRevientTotal = base.Columns["tbqMois08PrixRevientTotal"];
                this.columntbqMois08EcartPrixVentePrixRevientTotal = base.Columns["tbqMois08EcartPrixVentePrixRevientTotal"];
                this.columntbqMois08DureeMinutesTotal = base.Columns["tbqMois08DureeMinutesTotal"];
                this.columntbqMois08HeureDecimaleTotal = base.Columns["tbqMois08HeureDecimaleTotal"];
                this.columntbqMois08HourMinChaineTotal = base.Columns["tbqMois08HourMinChaineTotal"];
                this.columntbqMois09PrixVenteTotal = base.Columns["tbqMois09PrixVenteTotal"];
                this.columntbqMois09PrixRevientTotal = base.Columns["tbqMois09PrixRevientTotal"];
                this.columntbqMois09EcartPrixVentePrixRevientTotal = base.Columns["tbqMois09EcartPrixVentePrixRevientTotal"];
                this.columntbqMois09DureeMinutesTotal = base.Columns["tbqMois09DureeMinutesTotal"];
                this.columntbqMois09HeureDecimaleTotal = base.Columns["tbqMois09HeureDecimaleTotal"];
                this.columntbqMois09HourMinChaineTotal = base.Columns["tbqMois09HourMinChaineTotal"];
                this.columntbqMois10PrixVenteTotal = base.Columns["tbqMois10PrixVenteTotal"];
                this.columntbqMois10PrixRevientTotal = base.Columns["tbqMois10PrixRevientTotal"];
                this.columntbqMois10EcartPrixVentePrixRevientTotal = base.Columns["tbqMois10EcartPrixVentePrixRevientTotal"];
                this.columntbqMois10DureeMinutesTotal = base.Columns["tbqMois10DureeMinutesTotal"];
                this.columntbqMois10HeureDecimaleTotal = base.Columns["tbqMois10HeureDecimaleTotal"];
                this.columntbqMois10HourMinChaineTotal = base.Columns["tbqMois10HourMinChaineTotal"];
                this.columntbqMois11PrixVenteTotal = base.Columns["tbqMois11PrixVenteTotal"];
                this.columntbqMois11PrixRevientTotal = base.Columns["tbqMois11PrixRevientTotal"];
                this.columntbqMois11EcartPrixVentePrixRevientTotal = base.Columns["tbqMois11EcartPrixVentePrixRevientTotal"];
                this.columntbqMois11DureeMinutesTotal = base.Columns["tbqMois11DureeMinutesTotal"];
                this.columntbqMois11HeureDecimaleTotal = base.Columns["tbqMois11HeureDecimaleTotal"];
                this.columntbqMois11HourMinChaineTotal = base.Columns["tbqMois11HourMinChaineTotal"];
                // Month 12 closes the monthly block. The names carry the two-digit month number,
                // so the lookups for months 01 to 09 depend on the leading zero.
                this.columntbqMois12PrixVenteTotal = base.Columns["tbqMois12PrixVenteTotal"];
                this.columntbqMois12PrixRevientTotal = base.Columns["tbqMois12PrixRevientTotal"];
                this.columntbqMois12EcartPrixVentePrixRevientTotal = base.Columns["tbqMois12EcartPrixVentePrixRevientTotal"];
                this.columntbqMois12DureeMinutesTotal = base.Columns["tbqMois12DureeMinutesTotal"];
                this.columntbqMois12HeureDecimaleTotal = base.Columns["tbqMois12HeureDecimaleTotal"];
                this.columntbqMois12HourMinChaineTotal = base.Columns["tbqMois12HourMinChaineTotal"];
                // The tbqTotalGen group has the same six measures as each month, in the same
                // order, from PrixVenteTotal to HourMinChaineTotal.
                this.columntbqTotalGenPrixVenteTotal = base.Columns["tbqTotalGenPrixVenteTotal"];
                this.columntbqTotalGenPrixRevientTotal = base.Columns["tbqTotalGenPrixRevientTotal"];
                this.columntbqTotalGenEcartPrixVentePrixRevientTotal = base.Columns["tbqTotalGenEcartPrixVentePrixRevientTotal"];
                this.columntbqTotalGenDureeMinutesTotal = base.Columns["tbqTotalGenDureeMinutesTotal"];
                this.columntbqTotalGenHeureDecimaleTotal = base.Columns["tbqTotalGenHeureDecimaleTotal"];
                this.columntbqTotalGenHourMinChaineTotal = base.Columns["tbqTotalGenHourMinChaineTotal"];
                // Twelve further tbqTotalGen fields: three measures (PrixVente, PrixRevient and
                // EcartPrixVentePrixRevient), each with the four suffixes DosColl, TotGen,
                // MisAct01 and Coll, grouped by measure. That gives 3 × 4 = 12 lookups.
                this.columntbqTotalGenPrixVenteDosColl = base.Columns["tbqTotalGenPrixVenteDosColl"];
                this.columntbqTotalGenPrixVenteTotGen = base.Columns["tbqTotalGenPrixVenteTotGen"];
                this.columntbqTotalGenPrixVenteMisAct01 = base.Columns["tbqTotalGenPrixVenteMisAct01"];
                this.columntbqTotalGenPrixVenteColl = base.Columns["tbqTotalGenPrixVenteColl"];
                this.columntbqTotalGenPrixRevientDosColl = base.Columns["tbqTotalGenPrixRevientDosColl"];
                this.columntbqTotalGenPrixRevientTotGen = base.Columns["tbqTotalGenPrixRevientTotGen"];
                this.columntbqTotalGenPrixRevientMisAct01 = base.Columns["tbqTotalGenPrixRevientMisAct01"];
                this.columntbqTotalGenPrixRevientColl = base.Columns["tbqTotalGenPrixRevientColl"];
                this.columntbqTotalGenEcartPrixVentePrixRevientDosColl = base.Columns["tbqTotalGenEcartPrixVentePrixRevientDosColl"];
                this.columntbqTotalGenEcartPrixVentePrixRevientTotGen = base.Columns["tbqTotalGenEcartPrixVentePrixRevientTotGen"];
                this.columntbqTotalGenEcartPrixVentePrixRevientMisAct01 = base.Columns["tbqTotalGenEcartPrixVentePrixRevientMisAct01"];
                this.columntbqTotalGenEcartPrixVentePrixRevientColl = base.Columns["tbqTotalGenEcartPrixVentePrixRevientColl"];
                // Five blocks of HourMinChaine fields follow, one per suffix, in the order
                // MisMilDosColl, DosColl, TotGen, MisAct01 and Coll. Each block holds months 01 to
                // 12 and then one tbqTotalGen entry, so 13 lookups per block and 65 in all.
                this.columntbqMois01HourMinChaineMisMilDosColl = base.Columns["tbqMois01HourMinChaineMisMilDosColl"];
                this.columntbqMois02HourMinChaineMisMilDosColl = base.Columns["tbqMois02HourMinChaineMisMilDosColl"];
                this.columntbqMois03HourMinChaineMisMilDosColl = base.Columns["tbqMois03HourMinChaineMisMilDosColl"];
                this.columntbqMois04HourMinChaineMisMilDosColl = base.Columns["tbqMois04HourMinChaineMisMilDosColl"];
                this.columntbqMois05HourMinChaineMisMilDosColl = base.Columns["tbqMois05HourMinChaineMisMilDosColl"];
                this.columntbqMois06HourMinChaineMisMilDosColl = base.Columns["tbqMois06HourMinChaineMisMilDosColl"];
                this.columntbqMois07HourMinChaineMisMilDosColl = base.Columns["tbqMois07HourMinChaineMisMilDosColl"];
                this.columntbqMois08HourMinChaineMisMilDosColl = base.Columns["tbqMois08HourMinChaineMisMilDosColl"];
                this.columntbqMois09HourMinChaineMisMilDosColl = base.Columns["tbqMois09HourMinChaineMisMilDosColl"];
                this.columntbqMois10HourMinChaineMisMilDosColl = base.Columns["tbqMois10HourMinChaineMisMilDosColl"];
                this.columntbqMois11HourMinChaineMisMilDosColl = base.Columns["tbqMois11HourMinChaineMisMilDosColl"];
                this.columntbqMois12HourMinChaineMisMilDosColl = base.Columns["tbqMois12HourMinChaineMisMilDosColl"];
                // The tbqTotalGen entry ends the MisMilDosColl block. The DosColl block after it
                // follows the same twelve-months-then-total layout.
                this.columntbqTotalGenHourMinChaineMisMilDosColl = base.Columns["tbqTotalGenHourMinChaineMisMilDosColl"];
                this.columntbqMois01HourMinChaineDosColl = base.Columns["tbqMois01HourMinChaineDosColl"];
                this.columntbqMois02HourMinChaineDosColl = base.Columns["tbqMois02HourMinChaineDosColl"];
                this.columntbqMois03HourMinChaineDosColl = base.Columns["tbqMois03HourMinChaineDosColl"];
                this.columntbqMois04HourMinChaineDosColl = base.Columns["tbqMois04HourMinChaineDosColl"];
                this.columntbqMois05HourMinChaineDosColl = base.Columns["tbqMois05HourMinChaineDosColl"];
                this.columntbqMois06HourMinChaineDosColl = base.Columns["tbqMois06HourMinChaineDosColl"];
                this.columntbqMois07HourMinChaineDosColl = base.Columns["tbqMois07HourMinChaineDosColl"];
                this.columntbqMois08HourMinChaineDosColl = base.Columns["tbqMois08HourMinChaineDosColl"];
                this.columntbqMois09HourMinChaineDosColl = base.Columns["tbqMois09HourMinChaineDosColl"];
                this.columntbqMois10HourMinChaineDosColl = base.Columns["tbqMois10HourMinChaineDosColl"];
                this.columntbqMois11HourMinChaineDosColl = base.Columns["tbqMois11HourMinChaineDosColl"];
                this.columntbqMois12HourMinChaineDosColl = base.Columns["tbqMois12HourMinChaineDosColl"];
                this.columntbqTotalGenHourMinChaineDosColl = base.Columns["tbqTotalGenHourMinChaineDosColl"];
                // The TotGen block has the same 13-lookup layout: tbqMois01 to tbqMois12
                // HourMinChaineTotGen, then tbqTotalGenHourMinChaineTotGen.
                this.columntbqMois01HourMinChaineTotGen = base.Columns["tbqMois01HourMinChaineTotGen"];
                this.columntbqMois02HourMinChaineTotGen = base.Columns["tbqMois02HourMinChaineTotGen"];
                this.columntbqMois03HourMinChaineTotGen = base.Columns["tbqMois03HourMinChaineTotGen"];
                this.columntbqMois04HourMinChaineTotGen = base.Columns["tbqMois04HourMinChaineTotGen"];
                this.columntbqMois05HourMinChaineTotGen = base.Columns["tbqMois05HourMinChaineTotGen"];
                this.columntbqMois06HourMinChaineTotGen = base.Columns["tbqMois06HourMinChaineTotGen"];
                this.columntbqMois07HourMinChaineTotGen = base.Columns["tbqMois07HourMinChaineTotGen"];
                this.columntbqMois08HourMinChaineTotGen = base.Columns["tbqMois08HourMinChaineTotGen"];
                this.columntbqMois09HourMinChaineTotGen = base.Columns["tbqMois09HourMinChaineTotGen"];
                this.columntbqMois10HourMinChaineTotGen = base.Columns["tbqMois10HourMinChaineTotGen"];
                this.columntbqMois11HourMinChaineTotGen = base.Columns["tbqMois11HourMinChaineTotGen"];
                this.columntbqMois12HourMinChaineTotGen = base.Columns["tbqMois12HourMinChaineTotGen"];
                this.columntbqTotalGenHourMinChaineTotGen = base.Columns["tbqTotalGenHourMinChaineTotGen"];
                // The MisAct01 block follows the same layout. The 01 in its suffix is part of the
                // column name and is separate from the month number that comes after tbqMois.
                this.columntbqMois01HourMinChaineMisAct01 = base.Columns["tbqMois01HourMinChaineMisAct01"];
                this.columntbqMois02HourMinChaineMisAct01 = base.Columns["tbqMois02HourMinChaineMisAct01"];
                this.columntbqMois03HourMinChaineMisAct01 = base.Columns["tbqMois03HourMinChaineMisAct01"];
                this.columntbqMois04HourMinChaineMisAct01 = base.Columns["tbqMois04HourMinChaineMisAct01"];
                this.columntbqMois05HourMinChaineMisAct01 = base.Columns["tbqMois05HourMinChaineMisAct01"];
                this.columntbqMois06HourMinChaineMisAct01 = base.Columns["tbqMois06HourMinChaineMisAct01"];
                this.columntbqMois07HourMinChaineMisAct01 = base.Columns["tbqMois07HourMinChaineMisAct01"];
                this.columntbqMois08HourMinChaineMisAct01 = base.Columns["tbqMois08HourMinChaineMisAct01"];
                this.columntbqMois09HourMinChaineMisAct01 = base.Columns["tbqMois09HourMinChaineMisAct01"];
                this.columntbqMois10HourMinChaineMisAct01 = base.Columns["tbqMois10HourMinChaineMisAct01"];
                this.columntbqMois11HourMinChaineMisAct01 = base.Columns["tbqMois11HourMinChaineMisAct01"];
                this.columntbqMois12HourMinChaineMisAct01 = base.Columns["tbqMois12HourMinChaineMisAct01"];
                this.columntbqTotalGenHourMinChaineMisAct01 = base.Columns["tbqTotalGenHourMinChaineMisAct01"];
                // The Coll block is the last of the five HourMinChaine blocks, again twelve
                // monthly lookups and then the tbqTotalGen one.
                this.columntbqMois01HourMinChaineColl = base.Columns["tbqMois01HourMinChaineColl"];
                this.columntbqMois02HourMinChaineColl = base.Columns["tbqMois02HourMinChaineColl"];
                this.columntbqMois03HourMinChaineColl = base.Columns["tbqMois03HourMinChaineColl"];
                this.columntbqMois04HourMinChaineColl = base.Columns["tbqMois04HourMinChaineColl"];
                this.columntbqMois05HourMinChaineColl = base.Columns["tbqMois05HourMinChaineColl"];
                this.columntbqMois06HourMinChaineColl = base.Columns["tbqMois06HourMinChaineColl"];
                this.columntbqMois07HourMinChaineColl = base.Columns["tbqMois07HourMinChaineColl"];
                this.columntbqMois08HourMinChaineColl = base.Columns["tbqMois08HourMinChaineColl"];
                this.columntbqMois09HourMinChaineColl = base.Columns["tbqMois09HourMinChaineColl"];
                this.columntbqMois10HourMinChaineColl = base.Columns["tbqMois10HourMinChaineColl"];
                this.columntbqMois11HourMinChaineColl = base.Columns["tbqMois11HourMinChaineColl"];
                this.columntbqMois12HourMinChaineColl = base.Columns["tbqMois12HourMinChaineColl"];
                this.columntbqTotalGenHourMinChaineColl = base.Columns["tbqTotalGenHourMinChaineColl"];
                // The last 24 lookups pair a Nom and an Annee column for each month 01 to 12, in
                // the order Nom then Annee within each month. These are lookups by name like all
                // the others, so they set fields only and do not change the values stored in any
                // row.
                this.columntbqMois01Nom = base.Columns["tbqMois01Nom"];
                this.columntbqMois01Annee = base.Columns["tbqMois01Annee"];
                this.columntbqMois02Nom = base.Columns["tbqMois02Nom"];
                this.columntbqMois02Annee = base.Columns["tbqMois02Annee"];
                this.columntbqMois03Nom = base.Columns["tbqMois03Nom"];
                this.columntbqMois03Annee = base.Columns["tbqMois03Annee"];
                this.columntbqMois04Nom = base.Columns["tbqMois04Nom"];
                this.columntbqMois04Annee = base.Columns["tbqMois04Annee"];
                this.columntbqMois05Nom = base.Columns["tbqMois05Nom"];
                this.columntbqMois05Annee = base.Columns["tbqMois05Annee"];
                this.columntbqMois06Nom = base.Columns["tbqMois06Nom"];
                this.columntbqMois06Annee = base.Columns["tbqMois06Annee"];
                this.columntbqMois07Nom = base.Columns["tbqMois07Nom"];
                this.columntbqMois07Annee = base.Columns["tbqMois07Annee"];
                this.columntbqMois08Nom = base.Columns["tbqMois08Nom"];
                this.columntbqMois08Annee = base.Columns["tbqMois08Annee"];
                this.columntbqMois09Nom = base.Columns["tbqMois09Nom"];
                this.columntbqMois09Annee = base.Columns["tbqMois09Annee"];
                this.columntbqMois10Nom = base.Columns["tbqMois10Nom"];
                this.columntbqMois10Annee = base.Columns["tbqMois10Annee"];
                this.columntbqMois11Nom = base.Columns["tbqMois11Nom"];
                this.columntbqMois11Annee = base.Columns["tbqMois11Annee"];
                // Month 12's Nom and Annee pair ends InitVars. A column added to the table schema
                // gets no field binding until a matching lookup is added in this method.
                this.columntbqMois12Nom = base.Columns["tbqMois12Nom"];
                this.columntbqMois12Annee = base.Columns["tbqMois12Annee"];
            }
        }
    }
}

#pragma warning restore 1591
