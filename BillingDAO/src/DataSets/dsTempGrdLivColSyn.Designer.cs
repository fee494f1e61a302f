#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    /// The table "TempGrdLivColSyn" is the one the report viewer names ("dsTempGrdLivColSyn_TempGrdLivColSyn"); it takes its columns
    /// from the reader that ClsADONET loads into it.
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsTempGrdLivColSyn")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsTempGrdLivColSyn : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsTempGrdLivColSyn() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsTempGrdLivColSyn";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsTempGrdLivColSyn.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            base.Tables.Add(new global::System.Data.DataTable("TempGrdLivColSyn"));
        }
    }
}
