#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    /// The table "TempCtrlTemps" is the one the report viewer names ("dsTempCtrlTemps01_TempCtrlTemps"); it takes its columns
    /// from the reader that ClsADONET loads into it.
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempCtrlTemps01")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempCtrlTemps01 : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsTempCtrlTemps01() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsTempCtrlTemps01";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsTempCtrlTemps01.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            base.Tables.Add(new global::System.Data.DataTable("TempCtrlTemps"));
        }
    }
}
