#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsTempBudgAct04_04 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewTempBudgAct04_04Row : global::System.Data.DataRow {
            
            private viewTempBudgAct04_04DataTable tableviewTempBudgAct04_04;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal viewTempBudgAct04_04Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableviewTempBudgAct04_04 = ((viewTempBudgAct04_04DataTable)(this.Table));
            }
        }
    }
}
