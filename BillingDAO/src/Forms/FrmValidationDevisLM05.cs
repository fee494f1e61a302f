/*
 * Dialog that asks how a statistical code is applied: propagate the current line's code to rules
 * of the same type, pick a code for the current line only, or pick a code and propagate it. On
 * Load it fills the code combo from SQL Server. The radio buttons then show the combo for the two
 * picking options and hide it for plain propagation. Validating, by button click or Return on most
 * controls, copies the combo value and the chosen option number into public fields, sets gbValider
 * and closes. Cancelling, or Escape, clears the code and closes with gbValider false, and the
 * caller reads these fields once the form has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
	public partial class FrmValidationDevisLM05 : System.Windows.Forms.Form
	{
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Query builder used by the combo loader; it supplies the statistic code query text.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        // Ref. BDD utilisées
        private ClsForDataCombo clsForDataComboCollabo;
        // *** Déclaration des variables
        public string gszCodeStatistiqueFrm;
        /// <summary>
        /// Result for the caller: 1 propagate the current code, 2 pick for the current line, 3 pick
        /// and propagate; left unchanged on cancel.
        /// </summary>
        public int glOptionChoisie;
        /// <summary>
        /// True only after a successful validation; Load and cancel both set it to false.
        /// </summary>
        public bool gbValider;

        /// <summary>
        /// Gate for the CheckedChanged handlers: false until Load has filled the combo, so radio
        /// changes before that never toggle the combo's visibility.
        /// </summary>
        private bool gTestZonesRgltFrm;

		/// <summary>
		/// Helpers are built before InitializeComponent and every handler is attached after it, so
		/// the designer's initial Checked value on optPropagerCodeStatistique raises no handler.
		/// </summary>
		public FrmValidationDevisLM05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            //This call is required by the Windows Form Designer.
            InitializeComponent ();

            //Add any initialization after the InitializeComponent() call
            this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += new System.EventHandler(this.FrmValidationDevisLM05_Load);
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            this.optPropagerCodeStatistique.CheckedChanged += new System.EventHandler(this.optPropagerCodeStatistique_CheckedChanged);
            this.optSelectionnerCodeStatistique.CheckedChanged += new System.EventHandler(this.optSelectionnerCodeStatistique_CheckedChanged);
            this.optSelectionnerPropagerCodeStatistique.CheckedChanged += new System.EventHandler(this.optSelectionnerPropagerCodeStatistique_CheckedChanged);
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);

            // Ajout en plus des méthodes suggérées par l'EDI
            this.cmdValider.KeyDown += new KeyEventHandler(this.cmdValider_KeyDown);
            this.cmdAnnuler.KeyDown += new KeyEventHandler(this.cmdAnnuler_KeyDown);
            // Every control except cmdAnnuler routes KeyDown to KeyDownOnListAndValider, so Return
            // validates and Escape cancels wherever the focus sits.
            this.grpChoixTraitement.KeyDown += new KeyEventHandler(this.grpChoixTraitement_KeyDown);
            this.optPropagerCodeStatistique.KeyDown += new KeyEventHandler(this.optPropagerCodeStatistique_KeyDown);
            this.optSelectionnerCodeStatistique.KeyDown += new KeyEventHandler(this.optSelectionnerCodeStatistique_KeyDown);
            this.optSelectionnerPropagerCodeStatistique.KeyDown += new KeyEventHandler(this.optSelectionnerPropagerCodeStatistique_KeyDown);
            this.dbcChoixCodeStatistique.KeyDown += new KeyEventHandler(this.dbcChoixCodeStatistique_KeyDown);
        }

        /// <summary>
        /// Opens a SQL Server connection, loads the statistic code rows into the combo helper under
        /// the name CodeStatistique, then binds the combo with CodeStatistique001 as both display
        /// and value member. The connection is closed once binding is done.
        /// </summary>
        private void LoadDbComboCommentaireFrm()
		{
			// Starts null and is filled through the ref argument of
			// OpenConnectionSQLWithSqlConnection.
			SqlConnection MyConnection = null;

			// *** Combo code statistique
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref MyConnection, 3);
			
            clsForDataComboCollabo.LoadDatas(MyConnection, RenvQrySelectCtrl01.szQryCtrlCodeStatistiquesInRegLfaMod(), "CodeStatistique");

            clsForDataComboCollabo.ConnectDbComboToDatas(dbcChoixCodeStatistique, "CodeStatistique001", "CodeStatistique001", null);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(MyConnection);
		}

        /// <summary>
        /// CheckedChanged fires both when a button gains and when it loses its check, so only the
        /// gaining side acts; plain propagation uses the current line's code, so the combo is
        /// hidden.
        /// </summary>
        private void optPropagerCodeStatistique_CheckedChanged(System.Object sender, System.EventArgs e)
		{
            if (gTestZonesRgltFrm && optPropagerCodeStatistique.Checked)
            {
                dbcChoixCodeStatistique.Visible = false;
            }
		}

				
		/// <summary>
		/// Picking a code for the current line needs the combo, so it is shown.
		/// </summary>
		private void optSelectionnerCodeStatistique_CheckedChanged(System.Object sender, System.EventArgs e)
		{
            if (gTestZonesRgltFrm && optSelectionnerCodeStatistique.Checked)
            {
                dbcChoixCodeStatistique.Visible = true;
            }
        }

        /// <summary>
        /// Picking and propagating also needs the combo, so it is shown.
        /// </summary>
        private void optSelectionnerPropagerCodeStatistique_CheckedChanged(System.Object sender, System.EventArgs e)
		{
            if (gTestZonesRgltFrm && optSelectionnerPropagerCodeStatistique.Checked)
            {
                dbcChoixCodeStatistique.Visible = true;
            }
        }

        /// <summary>
        /// Clears gbValider, then loads the combo with the gate closed and opens it only
        /// afterwards, so visibility toggling starts from the designer state: combo hidden,
        /// propagate option checked.
        /// </summary>
        private void FrmValidationDevisLM05_Load(object sender, System.EventArgs e)
		{
            gbValider = false;

            gTestZonesRgltFrm = false;
            LoadDbComboCommentaireFrm();
            gTestZonesRgltFrm = true;
		}
		
        /// <summary>
        /// Cancel path shared by the button, its keys and Escape elsewhere: the code is cleared so
        /// the caller gets null.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gszCodeStatistiqueFrm = null;
            gbValider = false;
            Close();
        }

        /// <summary>
        /// The combo value is read first, whatever option is set, and each checked test then
        /// overwrites glOptionChoisie. The radio buttons share one group box, so at most one is
        /// checked; if none is, lbValider stays false and the form stays open.
        /// </summary>
        private void OnValidateFrm()
        {
            Boolean lbValider = false;

            gszCodeStatistiqueFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcChoixCodeStatistique);
			if (optPropagerCodeStatistique.Checked) {
				glOptionChoisie = 1;
                lbValider = true;
			}
			if (optSelectionnerCodeStatistique.Checked) {
				glOptionChoisie = 2;
                lbValider = true;
			}
			if (optSelectionnerPropagerCodeStatistique.Checked) {
				glOptionChoisie = 3;
                lbValider = true;
			}
            if (lbValider)
            {
                gbValider = true;
                Close();
            }
        }

        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }
        
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }
        
        /// <summary>
        /// Return and Escape are tested separately; any other key does nothing.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// The cancel button aborts when the library's bKeyDownEscapeOrEnter returns true for the
        /// event, instead of using the shared Return and Escape routing.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        
        private void grpChoixTraitement_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        
        private void optPropagerCodeStatistique_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optSelectionnerCodeStatistique_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optSelectionnerPropagerCodeStatistique_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcChoixCodeStatistique_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
    }
}
