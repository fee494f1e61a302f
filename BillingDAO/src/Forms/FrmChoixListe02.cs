using System.Collections.Generic;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Common ground of the picker dialogs FrmChoix* that 001 calls: a list filled from the query
    /// the picker gives (one column a field), Valider takes the selected row, Annuler or Escape
    /// closes without a choice. gbValiderResFrm tells the caller which way it closed.
    /// </summary>
    public abstract class FrmChoixListe02 : Form
    {
        protected FrmChoixListe02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, string szTitreArg, string[] szChampsArg, string[] szEntetesArg)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            gszChampsFrm = szChampsArg;

            ListView1 = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            for (int i = 0; i < szEntetesArg.Length; i++)
                ListView1.Columns.Add(szEntetesArg[i], i == 0 ? 300 : 150);
            cmdValider = new Button { Text = "Valider", DialogResult = DialogResult.None, Width = 90 };
            cmdAnnuler = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Width = 90 };
            FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            panelButtons.Controls.Add(cmdAnnuler);
            panelButtons.Controls.Add(cmdValider);
            Controls.Add(ListView1);
            Controls.Add(panelButtons);
            Text = szTitreArg;
            Size = new System.Drawing.Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            AcceptButton = cmdValider;
            CancelButton = cmdAnnuler;

            Load += (s, e) => { gbValiderResFrm = false; LoadListeFrm(); };
            ListView1.DoubleClick += (s, e) => ValiderFrm();
            cmdValider.Click += (s, e) => ValiderFrm();
            cmdAnnuler.Click += (s, e) => Close();
        }

        protected ArgumentsDAO ArgumentsDAO { get; set; }
        protected ClassesDAO ClassesDAO { get; set; }
        internal ListView ListView1;
        internal Button cmdValider;
        internal Button cmdAnnuler;

        public bool gbValiderResFrm;

        private readonly string[] gszChampsFrm;
        /// <summary>Values of the fields, row by row (null for a null value), parallel to ListView1.Items.</summary>
        private readonly List<object[]> gRowsFrm = new List<object[]>();

        /// <summary>Query of the list; it must return the fields given to the constructor.</summary>
        protected abstract string szQryFrm();

        /// <summary>Queries listed one after the other (the one of szQryFrm unless a picker lists more).</summary>
        protected virtual string[] szQrysFrm() => new[] { szQryFrm() };

        /// <summary>Takes the chosen row (values in the order of the fields).</summary>
        protected abstract void AffecterChoixFrm(object[] oRowArg);

        /// <summary>False when the dialog may not close without a choice.</summary>
        protected virtual bool bChoixObligatoireFrm() => false;

        protected static int? vlChampFrm(object oValArg) => oValArg == null ? (int?)null : System.Convert.ToInt32(oValArg);
        protected static double? vlfChampFrm(object oValArg) => oValArg == null ? (double?)null : System.Convert.ToDouble(oValArg);
        protected static System.DateTime? vChampFrm(object oValArg) => oValArg == null ? (System.DateTime?)null : System.Convert.ToDateTime(oValArg);
        protected static string szChampFrm(object oValArg) => oValArg == null ? null : System.Convert.ToString(oValArg);

        private void LoadListeFrm()
        {
            ADODB.Recordset myRecordSet = new ADODB.Recordset();

            ListView1.Items.Clear();
            gRowsFrm.Clear();
            if (!ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No))
                return;
            foreach (string szQry in szQrysFrm())
            {
                if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(myRecordSet, szQry, ArgumentsDAO.strArg, EnumEndPrgException.No))
                    continue;
                while (!myRecordSet.EOF)
                {
                    object[] oRow = new object[gszChampsFrm.Length];
                    string[] szRow = new string[gszChampsFrm.Length];
                    for (int i = 0; i < gszChampsFrm.Length; i++)
                    {
                        object oVal = myRecordSet.Fields[gszChampsFrm[i]].Value;
                        oRow[i] = oVal is System.DBNull ? null : oVal;
                        szRow[i] = szChampFrm(oRow[i]);
                    }
                    gRowsFrm.Add(oRow);
                    ListView1.Items.Add(new ListViewItem(szRow));
                    myRecordSet.MoveNext();
                }
                myRecordSet.Close();
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            if (ListView1.Items.Count > 0)
                ListView1.Items[0].Selected = true;
        }

        private void ValiderFrm()
        {
            if (ListView1.SelectedIndices.Count == 0)
            {
                if (bChoixObligatoireFrm())
                {
                    MessageBox.Show("Veuillez choisir un élément de la liste.", Text);
                    return;
                }
                Close();
                return;
            }
            AffecterChoixFrm(gRowsFrm[ListView1.SelectedIndices[0]]);
            gbValiderResFrm = true;
            Close();
        }
    }
}
