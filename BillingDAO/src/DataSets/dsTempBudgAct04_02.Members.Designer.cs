#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct04_02 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempBudgAct04_02Row : global::System.Data.DataRow {
            
            private viewTempBudgAct04_02DataTable tableviewTempBudgAct04_02;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempBudgAct04_02Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempBudgAct04_02 = ((viewTempBudgAct04_02DataTable)(this.Table));
            }
        }
    }
}
