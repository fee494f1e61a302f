/*
 * Reads every row of the database view dbo.viewTempBudgAct06_02 into a
 * viewTempBudgAct06_02DataTable, and offers only load methods, with no insert, update or delete
 * method of its own. The adapter, the connection and the one-command array are each built the
 * first time their property is read. Nothing reaches the database until Fill or GetData runs. Both
 * load methods point the adapter's select command at element 0 of the command array before
 * filling. The Connection and Transaction setters push the new value into every command they can
 * reach, so callers set them before loading to run the query on a chosen connection or inside a
 * transaction. Query columns pass through the table mapping under unchanged names into the typed
 * table.
 */
namespace BillingDAO.DataSets.dsTempBudgAct06_02TableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class viewTempBudgAct06_02TableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on first read of the Adapter property. It holds only the table mapping; the
        /// select command is assigned again at the start of every Fill or GetData call.
        /// </summary>
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        /// <summary>
        /// Filled either by a caller through the Connection setter or, on first read of the getter,
        /// from the GIConnectionString application setting. Nothing in this class opens it
        /// directly; SqlDataAdapter.Fill opens and closes it around each load.
        /// </summary>
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        /// <summary>
        /// Null until a caller assigns Transaction. The setter copies it onto each command. Nothing
        /// here commits, rolls back or disposes it, so the caller keeps that responsibility.
        /// </summary>
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        /// <summary>
        /// One-element array whose element 0 is the SELECT shared by Fill and GetData. It is built
        /// on first read of CommandCollection, which may happen inside the Connection or
        /// Transaction setter rather than in a load method.
        /// </summary>
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        /// <summary>
        /// Read only by Fill. GetData always fills a brand-new table, so the flag has no effect
        /// there.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        /// Constructor: sets ClearBeforeFill to true so Fill replaces a table's contents by
        /// default. It creates no connection, adapter or command; those wait until a property first
        /// needs them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public viewTempBudgAct06_02TableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Returns the cached SqlDataAdapter, building it through InitAdapter on the first read.
        /// The Connection and Transaction setters also read this property, so assigning either one
        /// builds the adapter as a side effect.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                // Only the first read pays for building the mapping of 185 columns; every later
                // read on the same instance returns that same adapter object.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Connection property. The getter hands back the caller's connection if one was assigned,
        /// or else builds one from settings on first read and keeps returning it. The setter swaps
        /// in a new connection and re-points every command that exists, or that the setter brings
        /// into existence, so later loads use it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Stored before the command array is read below. Building the array reads the
                // Connection getter, and with the field already set that getter returns the new
                // value instead of first constructing a settings-based connection.
                this._connection = value;
                // Reading Adapter here builds it if needed. InitAdapter attaches no insert, delete
                // or update command, so each of these three branches acts only when such a command
                // was put on the adapter through the Adapter property.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection creates the SELECT command when it doesn't exist yet,
                // so after this loop element 0 carries the new connection. For example, assign
                // Connection on a fresh instance and the array is built right here, then reused
                // unchanged by the next Fill.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Transaction property. The setter stores the transaction and copies it onto the SELECT
        /// command and onto any insert, delete or update command present on the adapter; assigning
        /// null detaches them all. SqlClient requires a command's transaction to belong to the
        /// command's own connection when it executes. It also rejects a command with no transaction
        /// while its connection has a pending local transaction. Set Connection to the
        /// transaction's connection first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                // Unlike the loop in the Connection setter, this one has no per-element null test.
                // InitCommandCollection fills every slot it allocates, so element 0 is always
                // present once the array exists.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // The Adapter getter constructs the adapter when needed, so whether a branch acts
                // is decided by the command test. A command that was never set on the adapter is
                // left untouched.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        /// <summary>
        /// Builds the query array on first read and returns the same array afterwards. Fill,
        /// GetData and both setters all reach the SELECT command through this property, so any
        /// change made to the query in InitCommandCollection applies to every path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// True, as set by the constructor, makes Fill empty the target table before querying.
        /// False lets successive Fill calls add to what is already there. Incoming rows are
        /// appended, or refreshed in place when the typed table has a primary key that matches
        /// them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Creates the adapter with a single table mapping and no commands. A SqlDataAdapter names
        /// its first result set "Table" by default. Registering a mapping from that name to
        /// viewTempBudgAct06_02 pairs each query column with the typed column of the same name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "viewTempBudgAct06_02";
            // The 24 mappings from here through tgtLibelleCodeRuptureNiv08 are 12 tbd columns
            // followed by 12 tgt columns. The tgt names exist only for the suffixes Niv03 to
            // Niv08, six Rupture and six CodeRupture.
            tableMapping.ColumnMappings.Add("tbdNoPoste", "tbdNoPoste");
            tableMapping.ColumnMappings.Add("tbdNoEnreg", "tbdNoEnreg");
            tableMapping.ColumnMappings.Add("tbdCodeApplication", "tbdCodeApplication");
            tableMapping.ColumnMappings.Add("tbdCodeEntite", "tbdCodeEntite");
            tableMapping.ColumnMappings.Add("tbdCodeDossier", "tbdCodeDossier");
            tableMapping.ColumnMappings.Add("tbdLibelleEntite", "tbdLibelleEntite");
            tableMapping.ColumnMappings.Add("tbdLibelleDossier", "tbdLibelleDossier");
            tableMapping.ColumnMappings.Add("tbdAn01Nom", "tbdAn01Nom");
            tableMapping.ColumnMappings.Add("tbdAn02Nom", "tbdAn02Nom");
            tableMapping.ColumnMappings.Add("tbdAn03Nom", "tbdAn03Nom");
            tableMapping.ColumnMappings.Add("tbdDateDebFrm", "tbdDateDebFrm");
            tableMapping.ColumnMappings.Add("tbdDateFinFrm", "tbdDateFinFrm");
            tableMapping.ColumnMappings.Add("tgtLibelleRuptureNiv03", "tgtLibelleRuptureNiv03");
            tableMapping.ColumnMappings.Add("tgtLibelleRuptureNiv04", "tgtLibelleRuptureNiv04");
            tableMapping.ColumnMappings.Add("tgtLibelleRuptureNiv05", "tgtLibelleRuptureNiv05");
            tableMapping.ColumnMappings.Add("tgtLibelleRuptureNiv06", "tgtLibelleRuptureNiv06");
            tableMapping.ColumnMappings.Add("tgtLibelleRuptureNiv07", "tgtLibelleRuptureNiv07");
            tableMapping.ColumnMappings.Add("tgtLibelleRuptureNiv08", "tgtLibelleRuptureNiv08");
            tableMapping.ColumnMappings.Add("tgtLibelleCodeRuptureNiv03", "tgtLibelleCodeRuptureNiv03");
            tableMapping.ColumnMappings.Add("tgtLibelleCodeRuptureNiv04", "tgtLibelleCodeRuptureNiv04");
            tableMapping.ColumnMappings.Add("tgtLibelleCodeRuptureNiv05", "tgtLibelleCodeRuptureNiv05");
            tableMapping.ColumnMappings.Add("tgtLibelleCodeRuptureNiv06", "tgtLibelleCodeRuptureNiv06");
            tableMapping.ColumnMappings.Add("tgtLibelleCodeRuptureNiv07", "tgtLibelleCodeRuptureNiv07");
            tableMapping.ColumnMappings.Add("tgtLibelleCodeRuptureNiv08", "tgtLibelleCodeRuptureNiv08");
            // Eight tbd totals: An01, An02, An03 and TotalGen for PrixVenteTotal, then the same
            // four for MontantFactureTotal.
            tableMapping.ColumnMappings.Add("tbdAn01PrixVenteTotal", "tbdAn01PrixVenteTotal");
            tableMapping.ColumnMappings.Add("tbdAn02PrixVenteTotal", "tbdAn02PrixVenteTotal");
            tableMapping.ColumnMappings.Add("tbdAn03PrixVenteTotal", "tbdAn03PrixVenteTotal");
            tableMapping.ColumnMappings.Add("tbdTotalGenPrixVenteTotal", "tbdTotalGenPrixVenteTotal");
            tableMapping.ColumnMappings.Add("tbdAn01MontantFactureTotal", "tbdAn01MontantFactureTotal");
            tableMapping.ColumnMappings.Add("tbdAn02MontantFactureTotal", "tbdAn02MontantFactureTotal");
            tableMapping.ColumnMappings.Add("tbdAn03MontantFactureTotal", "tbdAn03MontantFactureTotal");
            tableMapping.ColumnMappings.Add("tbdTotalGenMontantFactureTotal", "tbdTotalGenMontantFactureTotal");
            // The tgf PrixVente columns form a grid over the nine suffixes Niv00 to Niv08, each
            // with four columns An01, An02, An03 and TotalGen, giving 9 × 4 = 36 lines down to
            // Niv08. The TotalGen names lack the word Total that the An names carry, so a name
            // built by copying the An pattern won't match.
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv00", "tgfAn01PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv00", "tgfAn02PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv00", "tgfAn03PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv00", "tgfTotalGenPrixVenteNiv00");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv01", "tgfAn01PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv01", "tgfAn02PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv01", "tgfAn03PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv01", "tgfTotalGenPrixVenteNiv01");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv02", "tgfAn01PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv02", "tgfAn02PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv02", "tgfAn03PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv02", "tgfTotalGenPrixVenteNiv02");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv03", "tgfAn01PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv03", "tgfAn02PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv03", "tgfAn03PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv03", "tgfTotalGenPrixVenteNiv03");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv04", "tgfAn01PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv04", "tgfAn02PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv04", "tgfAn03PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv04", "tgfTotalGenPrixVenteNiv04");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv05", "tgfAn01PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv05", "tgfAn02PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv05", "tgfAn03PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv05", "tgfTotalGenPrixVenteNiv05");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv06", "tgfAn01PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv06", "tgfAn02PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv06", "tgfAn03PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv06", "tgfTotalGenPrixVenteNiv06");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv07", "tgfAn01PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv07", "tgfAn02PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv07", "tgfAn03PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv07", "tgfTotalGenPrixVenteNiv07");
            tableMapping.ColumnMappings.Add("tgfAn01PrixVenteTotalNiv08", "tgfAn01PrixVenteTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfAn02PrixVenteTotalNiv08", "tgfAn02PrixVenteTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfAn03PrixVenteTotalNiv08", "tgfAn03PrixVenteTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfTotalGenPrixVenteNiv08", "tgfTotalGenPrixVenteNiv08");
            // Same 36-column grid for MontantFacture: nine suffixes times An01, An02, An03 and
            // TotalGen. Again the TotalGen names omit the Total found in the An names.
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv00", "tgfAn01MontantFactureTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv00", "tgfAn02MontantFactureTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv00", "tgfAn03MontantFactureTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv00", "tgfTotalGenMontantFactureNiv00");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv01", "tgfAn01MontantFactureTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv01", "tgfAn02MontantFactureTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv01", "tgfAn03MontantFactureTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv01", "tgfTotalGenMontantFactureNiv01");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv02", "tgfAn01MontantFactureTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv02", "tgfAn02MontantFactureTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv02", "tgfAn03MontantFactureTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv02", "tgfTotalGenMontantFactureNiv02");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv03", "tgfAn01MontantFactureTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv03", "tgfAn02MontantFactureTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv03", "tgfAn03MontantFactureTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv03", "tgfTotalGenMontantFactureNiv03");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv04", "tgfAn01MontantFactureTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv04", "tgfAn02MontantFactureTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv04", "tgfAn03MontantFactureTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv04", "tgfTotalGenMontantFactureNiv04");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv05", "tgfAn01MontantFactureTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv05", "tgfAn02MontantFactureTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv05", "tgfAn03MontantFactureTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv05", "tgfTotalGenMontantFactureNiv05");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv06", "tgfAn01MontantFactureTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv06", "tgfAn02MontantFactureTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv06", "tgfAn03MontantFactureTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv06", "tgfTotalGenMontantFactureNiv06");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv07", "tgfAn01MontantFactureTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv07", "tgfAn02MontantFactureTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv07", "tgfAn03MontantFactureTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv07", "tgfTotalGenMontantFactureNiv07");
            tableMapping.ColumnMappings.Add("tgfAn01MontantFactureTotalNiv08", "tgfAn01MontantFactureTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfAn02MontantFactureTotalNiv08", "tgfAn02MontantFactureTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfAn03MontantFactureTotalNiv08", "tgfAn03MontantFactureTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfTotalGenMontantFactureNiv08", "tgfTotalGenMontantFactureNiv08");
            // Diff columns have only An01, An02 and An03 per suffix, with no TotalGen, so nine
            // suffixes give 9 × 3 = 27 mappings.
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv00", "tgfAn01DiffPrixVenteMontantFactureNiv00");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv00", "tgfAn02DiffPrixVenteMontantFactureNiv00");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv00", "tgfAn03DiffPrixVenteMontantFactureNiv00");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv01", "tgfAn01DiffPrixVenteMontantFactureNiv01");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv01", "tgfAn02DiffPrixVenteMontantFactureNiv01");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv01", "tgfAn03DiffPrixVenteMontantFactureNiv01");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv02", "tgfAn01DiffPrixVenteMontantFactureNiv02");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv02", "tgfAn02DiffPrixVenteMontantFactureNiv02");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv02", "tgfAn03DiffPrixVenteMontantFactureNiv02");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv03", "tgfAn01DiffPrixVenteMontantFactureNiv03");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv03", "tgfAn02DiffPrixVenteMontantFactureNiv03");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv03", "tgfAn03DiffPrixVenteMontantFactureNiv03");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv04", "tgfAn01DiffPrixVenteMontantFactureNiv04");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv04", "tgfAn02DiffPrixVenteMontantFactureNiv04");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv04", "tgfAn03DiffPrixVenteMontantFactureNiv04");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv05", "tgfAn01DiffPrixVenteMontantFactureNiv05");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv05", "tgfAn02DiffPrixVenteMontantFactureNiv05");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv05", "tgfAn03DiffPrixVenteMontantFactureNiv05");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv06", "tgfAn01DiffPrixVenteMontantFactureNiv06");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv06", "tgfAn02DiffPrixVenteMontantFactureNiv06");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv06", "tgfAn03DiffPrixVenteMontantFactureNiv06");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv07", "tgfAn01DiffPrixVenteMontantFactureNiv07");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv07", "tgfAn02DiffPrixVenteMontantFactureNiv07");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv07", "tgfAn03DiffPrixVenteMontantFactureNiv07");
            tableMapping.ColumnMappings.Add("tgfAn01DiffPrixVenteMontantFactureNiv08", "tgfAn01DiffPrixVenteMontantFactureNiv08");
            tableMapping.ColumnMappings.Add("tgfAn02DiffPrixVenteMontantFactureNiv08", "tgfAn02DiffPrixVenteMontantFactureNiv08");
            tableMapping.ColumnMappings.Add("tgfAn03DiffPrixVenteMontantFactureNiv08", "tgfAn03DiffPrixVenteMontantFactureNiv08");
            // EcartPcent columns come in pairs per suffix, An01An02 and An02An03. Each of the
            // three EcartPcent groups that follow, for DiffPrixVenteMontantFacture,
            // MontantFactureTotal and PrixVenteTotal, therefore has 9 × 2 = 18 mappings.
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv00", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv00");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv00", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv00");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv01", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv01");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv01", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv01");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv02", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv02");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv02", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv02");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv03", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv03");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv03", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv03");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv04", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv04");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv04", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv04");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv05", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv05");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv05", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv05");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv06", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv06");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv06", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv06");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv07", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv07");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv07", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv07");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv08", "tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv08");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv08", "tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv08");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv00", "tgfEcartPcentAn01An02MontantFactureTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv00", "tgfEcartPcentAn02An03MontantFactureTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv01", "tgfEcartPcentAn01An02MontantFactureTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv01", "tgfEcartPcentAn02An03MontantFactureTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv02", "tgfEcartPcentAn01An02MontantFactureTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv02", "tgfEcartPcentAn02An03MontantFactureTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv03", "tgfEcartPcentAn01An02MontantFactureTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv03", "tgfEcartPcentAn02An03MontantFactureTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv04", "tgfEcartPcentAn01An02MontantFactureTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv04", "tgfEcartPcentAn02An03MontantFactureTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv05", "tgfEcartPcentAn01An02MontantFactureTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv05", "tgfEcartPcentAn02An03MontantFactureTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv06", "tgfEcartPcentAn01An02MontantFactureTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv06", "tgfEcartPcentAn02An03MontantFactureTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv07", "tgfEcartPcentAn01An02MontantFactureTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv07", "tgfEcartPcentAn02An03MontantFactureTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02MontantFactureTotalNiv08", "tgfEcartPcentAn01An02MontantFactureTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03MontantFactureTotalNiv08", "tgfEcartPcentAn02An03MontantFactureTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv00", "tgfEcartPcentAn01An02PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv00", "tgfEcartPcentAn02An03PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv01", "tgfEcartPcentAn01An02PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv01", "tgfEcartPcentAn02An03PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv02", "tgfEcartPcentAn01An02PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv02", "tgfEcartPcentAn02An03PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv03", "tgfEcartPcentAn01An02PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv03", "tgfEcartPcentAn02An03PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv04", "tgfEcartPcentAn01An02PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv04", "tgfEcartPcentAn02An03PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv05", "tgfEcartPcentAn01An02PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv05", "tgfEcartPcentAn02An03PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv06", "tgfEcartPcentAn01An02PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv06", "tgfEcartPcentAn02An03PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv07", "tgfEcartPcentAn01An02PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv07", "tgfEcartPcentAn02An03PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn01An02PrixVenteTotalNiv08", "tgfEcartPcentAn01An02PrixVenteTotalNiv08");
            tableMapping.ColumnMappings.Add("tgfEcartPcentAn02An03PrixVenteTotalNiv08", "tgfEcartPcentAn02An03PrixVenteTotalNiv08");
            // The mapping is registered only after all of its columns are added. Summing the
            // groups gives 24 + 8 + 36 + 36 + 27 + 18 + 18 + 18 = 185 column mappings. A column
            // renamed in the view has to change here and in the SELECT text together.
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        /// <summary>
        /// Builds an unopened SqlConnection from the GIConnectionString application setting. It
        /// runs only when the Connection getter finds no connection. Assigning a connection through
        /// the setter before any load keeps this from running.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            // The setting is read once per adapter instance. A connection string changed later
            // does not affect a connection already built here.
            this._connection.ConnectionString = global::BillingDAO.Properties.Settings.Default.GIConnectionString;
        }
        
        /// <summary>
        /// Builds the one SELECT command. It reads the Connection property, so the command takes
        /// either a connection a caller assigned earlier or one just created by InitConnection. It
        /// gets no transaction here; only the Transaction setter attaches one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            // Length 1 because there is a single query. Index 0 is the only slot that Fill,
            // GetData and the two setters use.
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            // No WHERE clause and no parameters, so every call reads the whole view. Narrowing the
            // rows is not possible through this adapter; it has to happen on the returned table or
            // in the view itself.
            this._commandCollection[0].CommandText = @"SELECT tbdNoPoste, tbdNoEnreg, tbdCodeApplication, tbdCodeEntite, tbdCodeDossier, tbdLibelleEntite, tbdLibelleDossier, tbdAn01Nom, tbdAn02Nom, tbdAn03Nom, tbdDateDebFrm, tbdDateFinFrm, tgtLibelleRuptureNiv03, tgtLibelleRuptureNiv04, tgtLibelleRuptureNiv05, tgtLibelleRuptureNiv06, tgtLibelleRuptureNiv07, tgtLibelleRuptureNiv08, tgtLibelleCodeRuptureNiv03, tgtLibelleCodeRuptureNiv04, tgtLibelleCodeRuptureNiv05, tgtLibelleCodeRuptureNiv06, tgtLibelleCodeRuptureNiv07, tgtLibelleCodeRuptureNiv08, tbdAn01PrixVenteTotal, tbdAn02PrixVenteTotal, tbdAn03PrixVenteTotal, tbdTotalGenPrixVenteTotal, tbdAn01MontantFactureTotal, tbdAn02MontantFactureTotal, tbdAn03MontantFactureTotal, tbdTotalGenMontantFactureTotal, tgfAn01PrixVenteTotalNiv00, tgfAn02PrixVenteTotalNiv00, tgfAn03PrixVenteTotalNiv00, tgfTotalGenPrixVenteNiv00, tgfAn01PrixVenteTotalNiv01, tgfAn02PrixVenteTotalNiv01, tgfAn03PrixVenteTotalNiv01, tgfTotalGenPrixVenteNiv01, tgfAn01PrixVenteTotalNiv02, tgfAn02PrixVenteTotalNiv02, tgfAn03PrixVenteTotalNiv02, tgfTotalGenPrixVenteNiv02, tgfAn01PrixVenteTotalNiv03, tgfAn02PrixVenteTotalNiv03, tgfAn03PrixVenteTotalNiv03, tgfTotalGenPrixVenteNiv03, tgfAn01PrixVenteTotalNiv04, tgfAn02PrixVenteTotalNiv04, tgfAn03PrixVenteTotalNiv04, tgfTotalGenPrixVenteNiv04, tgfAn01PrixVenteTotalNiv05, tgfAn02PrixVenteTotalNiv05, tgfAn03PrixVenteTotalNiv05, tgfTotalGenPrixVenteNiv05, tgfAn01PrixVenteTotalNiv06, tgfAn02PrixVenteTotalNiv06, tgfAn03PrixVenteTotalNiv06, tgfTotalGenPrixVenteNiv06, tgfAn01PrixVenteTotalNiv07, tgfAn02PrixVenteTotalNiv07, tgfAn03PrixVenteTotalNiv07, tgfTotalGenPrixVenteNiv07, tgfAn01PrixVenteTotalNiv08, tgfAn02PrixVenteTotalNiv08, tgfAn03PrixVenteTotalNiv08, tgfTotalGenPrixVenteNiv08, tgfAn01MontantFactureTotalNiv00, tgfAn02MontantFactureTotalNiv00, tgfAn03MontantFactureTotalNiv00, tgfTotalGenMontantFactureNiv00, tgfAn01MontantFactureTotalNiv01, tgfAn02MontantFactureTotalNiv01, tgfAn03MontantFactureTotalNiv01, tgfTotalGenMontantFactureNiv01, tgfAn01MontantFactureTotalNiv02, tgfAn02MontantFactureTotalNiv02, tgfAn03MontantFactureTotalNiv02, tgfTotalGenMontantFactureNiv02, tgfAn01MontantFactureTotalNiv03, tgfAn02MontantFactureTotalNiv03, tgfAn03MontantFactureTotalNiv03, tgfTotalGenMontantFactureNiv03, tgfAn01MontantFactureTotalNiv04, tgfAn02MontantFactureTotalNiv04, tgfAn03MontantFactureTotalNiv04, tgfTotalGenMontantFactureNiv04,
 tgfAn01MontantFactureTotalNiv05, tgfAn02MontantFactureTotalNiv05, tgfAn03MontantFactureTotalNiv05, tgfTotalGenMontantFactureNiv05, tgfAn01MontantFactureTotalNiv06, tgfAn02MontantFactureTotalNiv06, tgfAn03MontantFactureTotalNiv06, tgfTotalGenMontantFactureNiv06, tgfAn01MontantFactureTotalNiv07, tgfAn02MontantFactureTotalNiv07, tgfAn03MontantFactureTotalNiv07, tgfTotalGenMontantFactureNiv07, tgfAn01MontantFactureTotalNiv08, tgfAn02MontantFactureTotalNiv08, tgfAn03MontantFactureTotalNiv08, tgfTotalGenMontantFactureNiv08, tgfAn01DiffPrixVenteMontantFactureNiv00, tgfAn02DiffPrixVenteMontantFactureNiv00, tgfAn03DiffPrixVenteMontantFactureNiv00, tgfAn01DiffPrixVenteMontantFactureNiv01, tgfAn02DiffPrixVenteMontantFactureNiv01, tgfAn03DiffPrixVenteMontantFactureNiv01, tgfAn01DiffPrixVenteMontantFactureNiv02, tgfAn02DiffPrixVenteMontantFactureNiv02, tgfAn03DiffPrixVenteMontantFactureNiv02, tgfAn01DiffPrixVenteMontantFactureNiv03, tgfAn02DiffPrixVenteMontantFactureNiv03, tgfAn03DiffPrixVenteMontantFactureNiv03, tgfAn01DiffPrixVenteMontantFactureNiv04, tgfAn02DiffPrixVenteMontantFactureNiv04, tgfAn03DiffPrixVenteMontantFactureNiv04, tgfAn01DiffPrixVenteMontantFactureNiv05, tgfAn02DiffPrixVenteMontantFactureNiv05, tgfAn03DiffPrixVenteMontantFactureNiv05, tgfAn01DiffPrixVenteMontantFactureNiv06, tgfAn02DiffPrixVenteMontantFactureNiv06, tgfAn03DiffPrixVenteMontantFactureNiv06, tgfAn01DiffPrixVenteMontantFactureNiv07, tgfAn02DiffPrixVenteMontantFactureNiv07, tgfAn03DiffPrixVenteMontantFactureNiv07, tgfAn01DiffPrixVenteMontantFactureNiv08, tgfAn02DiffPrixVenteMontantFactureNiv08, tgfAn03DiffPrixVenteMontantFactureNiv08, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv00, 
 tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv00, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv01, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv01, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv02, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv02, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv03, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv03, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv04, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv04, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv05, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv05, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv06, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv06, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv07, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv07, tgfEcartPcentAn01An02DiffPrixVenteMontantFactureNiv08, tgfEcartPcentAn02An03DiffPrixVenteMontantFactureNiv08, tgfEcartPcentAn01An02MontantFactureTotalNiv00, tgfEcartPcentAn02An03MontantFactureTotalNiv00, tgfEcartPcentAn01An02MontantFactureTotalNiv01, tgfEcartPcentAn02An03MontantFactureTotalNiv01, tgfEcartPcentAn01An02MontantFactureTotalNiv02, tgfEcartPcentAn02An03MontantFactureTotalNiv02, tgfEcartPcentAn01An02MontantFactureTotalNiv03, tgfEcartPcentAn02An03MontantFactureTotalNiv03, 
 tgfEcartPcentAn01An02MontantFactureTotalNiv04, tgfEcartPcentAn02An03MontantFactureTotalNiv04, tgfEcartPcentAn01An02MontantFactureTotalNiv05, tgfEcartPcentAn02An03MontantFactureTotalNiv05, tgfEcartPcentAn01An02MontantFactureTotalNiv06, tgfEcartPcentAn02An03MontantFactureTotalNiv06, tgfEcartPcentAn01An02MontantFactureTotalNiv07, tgfEcartPcentAn02An03MontantFactureTotalNiv07, tgfEcartPcentAn01An02MontantFactureTotalNiv08, tgfEcartPcentAn02An03MontantFactureTotalNiv08, tgfEcartPcentAn01An02PrixVenteTotalNiv00, tgfEcartPcentAn02An03PrixVenteTotalNiv00, tgfEcartPcentAn01An02PrixVenteTotalNiv01, tgfEcartPcentAn02An03PrixVenteTotalNiv01, tgfEcartPcentAn01An02PrixVenteTotalNiv02, tgfEcartPcentAn02An03PrixVenteTotalNiv02, tgfEcartPcentAn01An02PrixVenteTotalNiv03, tgfEcartPcentAn02An03PrixVenteTotalNiv03, tgfEcartPcentAn01An02PrixVenteTotalNiv04, tgfEcartPcentAn02An03PrixVenteTotalNiv04, tgfEcartPcentAn01An02PrixVenteTotalNiv05, tgfEcartPcentAn02An03PrixVenteTotalNiv05, tgfEcartPcentAn01An02PrixVenteTotalNiv06, tgfEcartPcentAn02An03PrixVenteTotalNiv06, tgfEcartPcentAn01An02PrixVenteTotalNiv07, tgfEcartPcentAn02An03PrixVenteTotalNiv07, tgfEcartPcentAn01An02PrixVenteTotalNiv08, tgfEcartPcentAn02An03PrixVenteTotalNiv08 FROM dbo.viewTempBudgAct06_02" +
                "";
            // Text makes SqlClient send the string above as a plain SQL batch rather than treating
            // it as a stored procedure name.
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads into a table the caller owns and returns the count that SqlDataAdapter.Fill
        /// reports, meaning rows added or refreshed. Example: with a 40-row view and
        /// ClearBeforeFill true, each call returns 40 and leaves 40 rows. With the flag false and
        /// no primary key, a second call also returns 40 but leaves 80 rows. A null table fails
        /// either at Clear or inside the adapter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsTempBudgAct06_02.viewTempBudgAct06_02DataTable dataTable) {
            // Assigned on every call so the adapter runs element 0, even if code with access to
            // the Adapter property replaced its select command in between.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Runs before the query, so if the query then fails, the table is left empty
                // rather than keeping its previous rows.
                dataTable.Clear();
            }
            // Fill opens the connection when it is closed and closes it again afterwards. A
            // connection that is already open, such as one carrying a caller's transaction, is
            // left open.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Returns a new table holding every row of the view. ClearBeforeFill plays no part because
        /// the table starts empty. The row count from Fill is discarded, so callers read it from
        /// the returned table's Rows.Count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual dsTempBudgAct06_02.viewTempBudgAct06_02DataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Created here and handed to the caller, who owns it; it is not added to any DataSet
            // by this method.
            dsTempBudgAct06_02.viewTempBudgAct06_02DataTable dataTable = new dsTempBudgAct06_02.viewTempBudgAct06_02DataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}
