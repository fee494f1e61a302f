#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct05_02 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempBudgAct05_02Row : global::System.Data.DataRow {
            
            private viewTempBudgAct05_02DataTable tableviewTempBudgAct05_02;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempBudgAct05_02Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempBudgAct05_02 = ((viewTempBudgAct05_02DataTable)(this.Table));
            }
        }
    }
}
