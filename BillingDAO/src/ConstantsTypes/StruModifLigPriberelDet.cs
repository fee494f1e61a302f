/*
 * Holds the working state for editing detail lines in a tree view: a success flag, the index of a
 * field in error, the current row, tree nodes, two sub-structures and an ADODB recordset.
 * Initialize creates the sub-structures and the recordset; the TreeView and TreeNode fields are
 * left for the caller to set.
 */
#region Usings

using ADODB;
using System.Windows.Forms;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruModifLigPriberelDet
    {
        public bool bOkTrait;
        
        public int lNoZoneInError;
        
        public int lIndexCurrentRow;
        public TreeView trvTreeView;
        
        public StruAffDevisVpd strAffDevisVpd;
        public StruGestionDevis strGestionDevis;
        
        public TreeNode nodeEntite;
        public TreeNode nodeDossierDevis;
        
        public Recordset rcdDlmDmt;
        
        /// <summary>
        /// Must run before use, because the two structures and the recordset stay null until it
        /// does.
        /// </summary>
        public void Initialize()
        {
            strAffDevisVpd = new StruAffDevisVpd();
            strGestionDevis = new StruGestionDevis();
            
            rcdDlmDmt = new Recordset();
        }
    }
}
