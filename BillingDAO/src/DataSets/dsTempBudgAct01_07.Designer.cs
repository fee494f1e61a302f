#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    /// The table "viewTempBudgAct01_07" is the one the report viewer names ("dsTempBudgAct01_07_viewTempBudgAct01_07"); it takes its columns
    /// from the reader that ClsADONET loads into it.
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct01_07")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct01_07 : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsTempBudgAct01_07() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsTempBudgAct01_07";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsTempBudgAct01_07.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            base.Tables.Add(new global::System.Data.DataTable("viewTempBudgAct01_07"));
        }
    }
}
