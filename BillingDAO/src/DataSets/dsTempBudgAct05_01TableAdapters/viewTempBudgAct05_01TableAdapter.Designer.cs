namespace BillingDAO.DataSets.dsTempBudgAct05_01TableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class viewTempBudgAct05_01TableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public viewTempBudgAct05_01TableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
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
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "viewTempBudgAct05_01";
            tableMapping.ColumnMappings.Add("tbuNoPoste", "tbuNoPoste");
            tableMapping.ColumnMappings.Add("tbuNoEnreg", "tbuNoEnreg");
            tableMapping.ColumnMappings.Add("tbuCodeApplication", "tbuCodeApplication");
            tableMapping.ColumnMappings.Add("tbuCodeEntite", "tbuCodeEntite");
            tableMapping.ColumnMappings.Add("tbuCodeDossier", "tbuCodeDossier");
            tableMapping.ColumnMappings.Add("tbuLibelleEntite", "tbuLibelleEntite");
            tableMapping.ColumnMappings.Add("tbuLibelleDossier", "tbuLibelleDossier");
            tableMapping.ColumnMappings.Add("tbuDateDebFrm", "tbuDateDebFrm");
            tableMapping.ColumnMappings.Add("tbuDateFinFrm", "tbuDateFinFrm");
            tableMapping.ColumnMappings.Add("tbuTrim01HourMinChaineTotal", "tbuTrim01HourMinChaineTotal");
            tableMapping.ColumnMappings.Add("tbuTrim02HourMinChaineTotal", "tbuTrim02HourMinChaineTotal");
            tableMapping.ColumnMappings.Add("tbuTrim03HourMinChaineTotal", "tbuTrim03HourMinChaineTotal");
            tableMapping.ColumnMappings.Add("tbuTrim04HourMinChaineTotal", "tbuTrim04HourMinChaineTotal");
            tableMapping.ColumnMappings.Add("tbuTrim01Nom", "tbuTrim01Nom");
            tableMapping.ColumnMappings.Add("tbuTrim01Annee", "tbuTrim01Annee");
            tableMapping.ColumnMappings.Add("tbuTrim02Nom", "tbuTrim02Nom");
            tableMapping.ColumnMappings.Add("tbuTrim02Annee", "tbuTrim02Annee");
            tableMapping.ColumnMappings.Add("tbuTrim03Nom", "tbuTrim03Nom");
            tableMapping.ColumnMappings.Add("tbuTrim03Annee", "tbuTrim03Annee");
            tableMapping.ColumnMappings.Add("tbuTrim04Nom", "tbuTrim04Nom");
            tableMapping.ColumnMappings.Add("tbuTrim04Annee", "tbuTrim04Annee");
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
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv00", "tggTrim01HourMinChaineNiv00");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv00", "tggTrim02HourMinChaineNiv00");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv00", "tggTrim03HourMinChaineNiv00");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv00", "tggTrim04HourMinChaineNiv00");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv00", "tggTotalGenHourMinChaineNiv00");
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv01", "tggTrim01HourMinChaineNiv01");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv01", "tggTrim02HourMinChaineNiv01");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv01", "tggTrim03HourMinChaineNiv01");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv01", "tggTrim04HourMinChaineNiv01");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv01", "tggTotalGenHourMinChaineNiv01");
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv02", "tggTrim01HourMinChaineNiv02");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv02", "tggTrim02HourMinChaineNiv02");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv02", "tggTrim03HourMinChaineNiv02");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv02", "tggTrim04HourMinChaineNiv02");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv02", "tggTotalGenHourMinChaineNiv02");
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv03", "tggTrim01HourMinChaineNiv03");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv03", "tggTrim02HourMinChaineNiv03");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv03", "tggTrim03HourMinChaineNiv03");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv03", "tggTrim04HourMinChaineNiv03");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv03", "tggTotalGenHourMinChaineNiv03");
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv04", "tggTrim01HourMinChaineNiv04");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv04", "tggTrim02HourMinChaineNiv04");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv04", "tggTrim03HourMinChaineNiv04");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv04", "tggTrim04HourMinChaineNiv04");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv04", "tggTotalGenHourMinChaineNiv04");
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv05", "tggTrim01HourMinChaineNiv05");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv05", "tggTrim02HourMinChaineNiv05");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv05", "tggTrim03HourMinChaineNiv05");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv05", "tggTrim04HourMinChaineNiv05");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv05", "tggTotalGenHourMinChaineNiv05");
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv06", "tggTrim01HourMinChaineNiv06");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv06", "tggTrim02HourMinChaineNiv06");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv06", "tggTrim03HourMinChaineNiv06");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv06", "tggTrim04HourMinChaineNiv06");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv06", "tggTotalGenHourMinChaineNiv06");
            tableMapping.ColumnMappings.Add("tggTrim01HourMinChaineNiv07", "tggTrim01HourMinChaineNiv07");
            tableMapping.ColumnMappings.Add("tggTrim02HourMinChaineNiv07", "tggTrim02HourMinChaineNiv07");
            tableMapping.ColumnMappings.Add("tggTrim03HourMinChaineNiv07", "tggTrim03HourMinChaineNiv07");
            tableMapping.ColumnMappings.Add("tggTrim04HourMinChaineNiv07", "tggTrim04HourMinChaineNiv07");
            tableMapping.ColumnMappings.Add("tggTotalGenHourMinChaineNiv07", "tggTotalGenHourMinChaineNiv07");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv00", "tggTrim01PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv00", "tggTrim02PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv00", "tggTrim03PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv00", "tggTrim04PrixVenteTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv00", "tggTotalGenPrixVenteNiv00");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv01", "tggTrim01PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv01", "tggTrim02PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv01", "tggTrim03PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv01", "tggTrim04PrixVenteTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv01", "tggTotalGenPrixVenteNiv01");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv02", "tggTrim01PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv02", "tggTrim02PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv02", "tggTrim03PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv02", "tggTrim04PrixVenteTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv02", "tggTotalGenPrixVenteNiv02");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv03", "tggTrim01PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv03", "tggTrim02PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv03", "tggTrim03PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv03", "tggTrim04PrixVenteTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv03", "tggTotalGenPrixVenteNiv03");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv04", "tggTrim01PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv04", "tggTrim02PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv04", "tggTrim03PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv04", "tggTrim04PrixVenteTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv04", "tggTotalGenPrixVenteNiv04");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv05", "tggTrim01PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv05", "tggTrim02PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv05", "tggTrim03PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv05", "tggTrim04PrixVenteTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv05", "tggTotalGenPrixVenteNiv05");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv06", "tggTrim01PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv06", "tggTrim02PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv06", "tggTrim03PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv06", "tggTrim04PrixVenteTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv06", "tggTotalGenPrixVenteNiv06");
            tableMapping.ColumnMappings.Add("tggTrim01PrixVenteTotalNiv07", "tggTrim01PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim02PrixVenteTotalNiv07", "tggTrim02PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim03PrixVenteTotalNiv07", "tggTrim03PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim04PrixVenteTotalNiv07", "tggTrim04PrixVenteTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixVenteNiv07", "tggTotalGenPrixVenteNiv07");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv00", "tggTrim01PrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv00", "tggTrim02PrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv00", "tggTrim03PrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv00", "tggTrim04PrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv00", "tggTotalGenPrixRevientNiv00");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv01", "tggTrim01PrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv01", "tggTrim02PrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv01", "tggTrim03PrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv01", "tggTrim04PrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv01", "tggTotalGenPrixRevientNiv01");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv02", "tggTrim01PrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv02", "tggTrim02PrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv02", "tggTrim03PrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv02", "tggTrim04PrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv02", "tggTotalGenPrixRevientNiv02");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv03", "tggTrim01PrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv03", "tggTrim02PrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv03", "tggTrim03PrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv03", "tggTrim04PrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv03", "tggTotalGenPrixRevientNiv03");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv04", "tggTrim01PrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv04", "tggTrim02PrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv04", "tggTrim03PrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv04", "tggTrim04PrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv04", "tggTotalGenPrixRevientNiv04");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv05", "tggTrim01PrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv05", "tggTrim02PrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv05", "tggTrim03PrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv05", "tggTrim04PrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv05", "tggTotalGenPrixRevientNiv05");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv06", "tggTrim01PrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv06", "tggTrim02PrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv06", "tggTrim03PrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv06", "tggTrim04PrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv06", "tggTotalGenPrixRevientNiv06");
            tableMapping.ColumnMappings.Add("tggTrim01PrixRevientTotalNiv07", "tggTrim01PrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim02PrixRevientTotalNiv07", "tggTrim02PrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim03PrixRevientTotalNiv07", "tggTrim03PrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim04PrixRevientTotalNiv07", "tggTrim04PrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTotalGenPrixRevientNiv07", "tggTotalGenPrixRevientNiv07");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv00", "tggTrim01EcartPrixVentePrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv00", "tggTrim02EcartPrixVentePrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv00", "tggTrim03EcartPrixVentePrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv00", "tggTrim04EcartPrixVentePrixRevientTotalNiv00");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv00", "tggTotalGenEcartPrixVentePrixRevientNiv00");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv01", "tggTrim01EcartPrixVentePrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv01", "tggTrim02EcartPrixVentePrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv01", "tggTrim03EcartPrixVentePrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv01", "tggTrim04EcartPrixVentePrixRevientTotalNiv01");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv01", "tggTotalGenEcartPrixVentePrixRevientNiv01");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv02", "tggTrim01EcartPrixVentePrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv02", "tggTrim02EcartPrixVentePrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv02", "tggTrim03EcartPrixVentePrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv02", "tggTrim04EcartPrixVentePrixRevientTotalNiv02");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv02", "tggTotalGenEcartPrixVentePrixRevientNiv02");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv03", "tggTrim01EcartPrixVentePrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv03", "tggTrim02EcartPrixVentePrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv03", "tggTrim03EcartPrixVentePrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv03", "tggTrim04EcartPrixVentePrixRevientTotalNiv03");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv03", "tggTotalGenEcartPrixVentePrixRevientNiv03");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv04", "tggTrim01EcartPrixVentePrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv04", "tggTrim02EcartPrixVentePrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv04", "tggTrim03EcartPrixVentePrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv04", "tggTrim04EcartPrixVentePrixRevientTotalNiv04");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv04", "tggTotalGenEcartPrixVentePrixRevientNiv04");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv05", "tggTrim01EcartPrixVentePrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv05", "tggTrim02EcartPrixVentePrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv05", "tggTrim03EcartPrixVentePrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv05", "tggTrim04EcartPrixVentePrixRevientTotalNiv05");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv05", "tggTotalGenEcartPrixVentePrixRevientNiv05");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv06", "tggTrim01EcartPrixVentePrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv06", "tggTrim02EcartPrixVentePrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv06", "tggTrim03EcartPrixVentePrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv06", "tggTrim04EcartPrixVentePrixRevientTotalNiv06");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv06", "tggTotalGenEcartPrixVentePrixRevientNiv06");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv07", "tggTrim01EcartPrixVentePrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv07", "tggTrim02EcartPrixVentePrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv07", "tggTrim03EcartPrixVentePrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv07", "tggTrim04EcartPrixVentePrixRevientTotalNiv07");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv07", "tggTotalGenEcartPrixVentePrixRevientNiv07");
            tableMapping.ColumnMappings.Add("tggTrim01EcartPrixVentePrixRevientTotalNiv08", "tggTrim01EcartPrixVentePrixRevientTotalNiv08");
            tableMapping.ColumnMappings.Add("tggTrim02EcartPrixVentePrixRevientTotalNiv08", "tggTrim02EcartPrixVentePrixRevientTotalNiv08");
            tableMapping.ColumnMappings.Add("tggTrim03EcartPrixVentePrixRevientTotalNiv08", "tggTrim03EcartPrixVentePrixRevientTotalNiv08");
            tableMapping.ColumnMappings.Add("tggTrim04EcartPrixVentePrixRevientTotalNiv08", "tggTrim04EcartPrixVentePrixRevientTotalNiv08");
            tableMapping.ColumnMappings.Add("tggTotalGenEcartPrixVentePrixRevientNiv08", "tggTotalGenEcartPrixVentePrixRevientNiv08");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::BillingDAO.Properties.Settings.Default.GIConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT tbuNoPoste, tbuNoEnreg, tbuCodeApplication, tbuCodeEntite, tbuCodeDossier, " +
                "tbuLibelleEntite, tbuLibelleDossier, tbuDateDebFrm, tbuDateFinFrm, tbuTrim01Hou" +
                "rMinChaineTotal, tbuTrim02HourMinChaineTotal, tbuTrim03HourMinChaineTotal, tbuTr" +
                "im04HourMinChaineTotal, tbuTrim01Nom, tbuTrim01Annee, tbuTrim02Nom, tbuTrim02Ann" +
                "ee, tbuTrim03Nom, tbuTrim03Annee, tbuTrim04Nom, tbuTrim04Annee, tgtLibelleRuptur" +
                "eNiv03, tgtLibelleRuptureNiv04, tgtLibelleRuptureNiv05, tgtLibelleRuptureNiv06, " +
                "tgtLibelleRuptureNiv07, tgtLibelleRuptureNiv08, tgtLibelleCodeRuptureNiv03, tgtL" +
                "ibelleCodeRuptureNiv04, tgtLibelleCodeRuptureNiv05, tgtLibelleCodeRuptureNiv06, " +
                "tgtLibelleCodeRuptureNiv07, tgtLibelleCodeRuptureNiv08, tggTrim01HourMinChaineNi" +
                "v00, tggTrim02HourMinChaineNiv00, tggTrim03HourMinChaineNiv00, tggTrim04HourMinC" +
                "haineNiv00, tggTotalGenHourMinChaineNiv00, tggTrim01HourMinChaineNiv01, tggTrim0" +
                "2HourMinChaineNiv01, tggTrim03HourMinChaineNiv01, tggTrim04HourMinChaineNiv01, t" +
                "ggTotalGenHourMinChaineNiv01, tggTrim01HourMinChaineNiv02, tggTrim02HourMinChain" +
                "eNiv02, tggTrim03HourMinChaineNiv02, tggTrim04HourMinChaineNiv02, tggTotalGenHou" +
                "rMinChaineNiv02, tggTrim01HourMinChaineNiv03, tggTrim02HourMinChaineNiv03, tggTr" +
                "im03HourMinChaineNiv03, tggTrim04HourMinChaineNiv03, tggTotalGenHourMinChaineNiv" +
                "03, tggTrim01HourMinChaineNiv04, tggTrim02HourMinChaineNiv04, tggTrim03HourMinCh" +
                "aineNiv04, tggTrim04HourMinChaineNiv04, tggTotalGenHourMinChaineNiv04, tggTrim01" +
                "HourMinChaineNiv05, tggTrim02HourMinChaineNiv05, tggTrim03HourMinChaineNiv05, tg" +
                "gTrim04HourMinChaineNiv05, tggTotalGenHourMinChaineNiv05, tggTrim01HourMinChaine" +
                "Niv06, tggTrim02HourMinChaineNiv06, tggTrim03HourMinChaineNiv06, tggTrim04HourMi" +
                "nChaineNiv06, tggTotalGenHourMinChaineNiv06, tggTrim01HourMinChaineNiv07, tggTri" +
                "m02HourMinChaineNiv07, tggTrim03HourMinChaineNiv07, tggTrim04HourMinChaineNiv07, " +
                "tggTotalGenHourMinChaineNiv07, tggTrim01PrixVenteTotalNiv00, tggTrim02PrixVenteTo" +
                "talNiv00, tggTrim03PrixVenteTotalNiv00, tggTrim04PrixVenteTotalNiv00, tggTotalGe" +
                "nPrixVenteNiv00, tggTrim01PrixVenteTotalNiv01, tggTrim02PrixVenteTotalNiv01, tgg" +
                "Trim03PrixVenteTotalNiv01, tggTrim04PrixVenteTotalNiv01, tggTotalGenPrixVenteNiv0" +
                "1, tggTrim01PrixVenteTotalNiv02, tggTrim02PrixVenteTotalNiv02, tggTrim03PrixVent" +
                "eTotalNiv02, tggTrim04PrixVenteTotalNiv02, tggTotalGenPrixVenteNiv02, tggTrim01Pr" +
                "ixVenteTotalNiv03, tggTrim02PrixVenteTotalNiv03, tggTrim03PrixVenteTotalNiv03, t" +
                "ggTrim04PrixVenteTotalNiv03, tggTotalGenPrixVenteNiv03, tggTrim01PrixVenteTotalNi" +
                "v04, tggTrim02PrixVenteTotalNiv04, tggTrim03PrixVenteTotalNiv04, tggTrim04PrixVe" +
                "nteTotalNiv04, tggTotalGenPrixVenteNiv04, tggTrim01PrixVenteTotalNiv05, tggTrim02" +
                "PrixVenteTotalNiv05, tggTrim03PrixVenteTotalNiv05, tggTrim04PrixVenteTotalNiv05, " +
                "tggTotalGenPrixVenteNiv05, tggTrim01PrixVenteTotalNiv06, tggTrim02PrixVenteTotal" +
                "Niv06, tggTrim03PrixVenteTotalNiv06, tggTrim04PrixVenteTotalNiv06, tggTotalGenPr" +
                "ixVenteNiv06, tggTrim01PrixVenteTotalNiv07, tggTrim02PrixVenteTotalNiv07, tggTri" +
                "m03PrixVenteTotalNiv07, tggTrim04PrixVenteTotalNiv07, tggTotalGenPrixVenteNiv07, " +
                "tggTrim01PrixRevientTotalNiv00, tggTrim02PrixRevientTotalNiv00, tggTrim03PrixRev" +
                "ientTotalNiv00, tggTrim04PrixRevientTotalNiv00, tggTotalGenPrixRevientNiv00, tgg" +
                "Trim01PrixRevientTotalNiv01, tggTrim02PrixRevientTotalNiv01, tggTrim03PrixRevien" +
                "tTotalNiv01, tggTrim04PrixRevientTotalNiv01, tggTotalGenPrixRevientNiv01, tggTri" +
                "m01PrixRevientTotalNiv02, tggTrim02PrixRevientTotalNiv02, tggTrim03PrixRevientTot" +
                "alNiv02, tggTrim04PrixRevientTotalNiv02, tggTotalGenPrixRevientNiv02, tggTrim01Pr" +
                "ixRevientTotalNiv03, tggTrim02PrixRevientTotalNiv03, tggTrim03PrixRevientTotalNi" +
                "v03, tggTrim04PrixRevientTotalNiv03, tggTotalGenPrixRevientNiv03, tggTrim01PrixRe" +
                "vientTotalNiv04, tggTrim02PrixRevientTotalNiv04, tggTrim03PrixRevientTotalNiv04, " +
                "tggTrim04PrixRevientTotalNiv04, tggTotalGenPrixRevientNiv04, tggTrim01PrixRevient" +
                "TotalNiv05, tggTrim02PrixRevientTotalNiv05, tggTrim03PrixRevientTotalNiv05, tggTr" +
                "im04PrixRevientTotalNiv05, tggTotalGenPrixRevientNiv05, tggTrim01PrixRevientTotal" +
                "Niv06, tggTrim02PrixRevientTotalNiv06, tggTrim03PrixRevientTotalNiv06, tggTrim04Pr" +
                "ixRevientTotalNiv06, tggTotalGenPrixRevientNiv06, tggTrim01PrixRevientTotalNiv07, " +
                "tggTrim02PrixRevientTotalNiv07, tggTrim03PrixRevientTotalNiv07, tggTrim04PrixRevi" +
                "entTotalNiv07, tggTotalGenPrixRevientNiv07, tggTrim01EcartPrixVentePrixRevientTot" +
                "alNiv00, tggTrim02EcartPrixVentePrixRevientTotalNiv00, tggTrim03EcartPrixVentePri" +
                "xRevientTotalNiv00, tggTrim04EcartPrixVentePrixRevientTotalNiv00, tggTotalGenEcar" +
                "tPrixVentePrixRevientNiv00, tggTrim01EcartPrixVentePrixRevientTotalNiv01, tggTrim0" +
                "2EcartPrixVentePrixRevientTotalNiv01, tggTrim03EcartPrixVentePrixRevientTotalNiv01, " +
                "tggTrim04EcartPrixVentePrixRevientTotalNiv01, tggTotalGenEcartPrixVentePrixRevientN" +
                "iv01, tggTrim01EcartPrixVentePrixRevientTotalNiv02, tggTrim02EcartPrixVentePrixRevie" +
                "ntTotalNiv02, tggTrim03EcartPrixVentePrixRevientTotalNiv02, tggTrim04EcartPrixVente" +
                "PrixRevientTotalNiv02, tggTotalGenEcartPrixVentePrixRevientNiv02, tggTrim01EcartPri" +
                "xVentePrixRevientTotalNiv03, tggTrim02EcartPrixVentePrixRevientTotalNiv03, tggTrim03Ec" +
                "artPrixVentePrixRevientTotalNiv03, tggTrim04EcartPrixVentePrixRevientTotalNiv03, tggTo" +
                "talGenEcartPrixVentePrixRevientNiv03, tggTrim01EcartPrixVentePrixRevientTotalNiv04, " +
                "tggTrim02EcartPrixVentePrixRevientTotalNiv04, tggTrim03EcartPrixVentePrixRevientTota" +
                "lNiv04, tggTrim04EcartPrixVentePrixRevientTotalNiv04, tggTotalGenEcartPrixVentePrixR" +
                "evientNiv04, tggTrim01EcartPrixVentePrixRevientTotalNiv05, tggTrim02EcartPrixVenteP" +
                "rixRevientTotalNiv05, tggTrim03EcartPrixVentePrixRevientTotalNiv05, tggTrim04Ecart" +
                "PrixVentePrixRevientTotalNiv05, tggTotalGenEcartPrixVentePrixRevientNiv05, tggTrim0" +
                "1EcartPrixVentePrixRevientTotalNiv06, tggTrim02EcartPrixVentePrixRevientTotalNiv06" +
                ", tggTrim03EcartPrixVentePrixRevientTotalNiv06, tggTrim04EcartPrixVentePrixRevi" +
                "entTotalNiv06, tggTotalGenEcartPrixVentePrixRevientNiv06, tggTrim01EcartPrixVent" +
                "ePrixRevientTotalNiv07, tggTrim02EcartPrixVentePrixRevientTotalNiv07, tggTrim03Ecar" +
                "tPrixVentePrixRevientTotalNiv07, tggTrim04EcartPrixVentePrixRevientTotalNiv07, tggT" +
                "otalGenEcartPrixVentePrixRevientNiv07, tggTrim01EcartPrixVentePrixRevientTotalNiv08" +
                ", tggTrim02EcartPrixVentePrixRevientTotalNiv08, tggTrim03EcartPrixVentePrixRevientTotalNiv0" +
                "8, tggTrim04EcartPrixVentePrixRevientTotalNiv08, tggTotalGenEcartPrixVentePrixRevientN" +
                "iv08 FROM dbo.viewTempBudgAct05_01";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsTempBudgAct05_01.viewTempBudgAct05_01DataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual dsTempBudgAct05_01.viewTempBudgAct05_01DataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            dsTempBudgAct05_01.viewTempBudgAct05_01DataTable dataTable = new dsTempBudgAct05_01.viewTempBudgAct05_01DataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
