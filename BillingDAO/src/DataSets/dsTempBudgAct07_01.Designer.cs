#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    /// The table "TempBudgAct07" is the one the report viewer names ("dsTempBudgAct07_01_TempBudgAct07"); it takes its columns
    /// from the reader that ClsADONET loads into it.
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempBudgAct07_01")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempBudgAct07_01 : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsTempBudgAct07_01() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsTempBudgAct07_01";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsTempBudgAct07_01.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            base.Tables.Add(new global::System.Data.DataTable("TempBudgAct07"));
        }
    }
}
