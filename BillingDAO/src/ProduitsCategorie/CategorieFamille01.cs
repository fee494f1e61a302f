/*
 * Builds the two DataGridView combo-box columns used to pick a commentaire code and a catégorie
 * rule code. Each public builder sets the header, the widths and the column name. It then fills
 * the DataSource from a private loader that opens a SqlConnection on the BaseGI base, has
 * ClsForDataCombo load a query result into a named table of its DataSet, closes the connection and
 * returns that table. The commentaire query comes from RenvQrySelectCtrl01, and the catégorie
 * query comes from a clsChoixCategorie03 set up for rule missions. Both columns are then tinted
 * with the editable-only colour through DataGridView01.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ProduitsCategorie
{
    public class CategorieFamille01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public CategorieFamille01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // The grid and query helpers are built once here and shared by both column builders,
            // with the same arguments and classes that were passed in.
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Loads the commentaire rows, optionally narrowed by the entity record number handed to
        /// the query builder, and returns them as a DataTable. The table is read from the helper's
        /// DataSet after the connection is closed, so LoadDatas must have filled it while the
        /// connection was open.
        /// </summary>
        private DataTable dtbPopulateForComboBoxCommentaire(int? vlDosNoEnregEntiteArg = null)
        {
            ClsForDataCombo objForDataCombo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            string szNomTable;
            SqlConnection sqlConnectDetm = null;

            /*On ouvre la connection nécessaire*/
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnectDetm, (int)EnumBaseOpened.BaseGI);

            // The same name is used to store the table and to read it back. If one is changed
            // without the other, Tables[szNomTable] returns null and the column gets no data.
            szNomTable = "Commentaire";
            objForDataCombo.LoadDatas(sqlConnectDetm, RenvQrySelectCtrl01.szQryCtrlCommentaireCommentaire(vlDosNoEnregEntiteArg), szNomTable);

            /*On ferme la connection*/
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnectDetm);

            return objForDataCombo.ObjetDataSetDbCombo.Tables[szNomTable];
        }

        /// <summary>
        /// Returns a combo column whose stored value and displayed value are both
        /// comCodeCommentaire, so the cell shows the code itself. The rows are queried once, when
        /// the column is built, so a column created earlier does not see later changes to the
        /// table. strColorGridArg is passed by reference but is only read here.
        /// </summary>
        public DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnCommentaire(ref StruColorGrid strColorGridArg, int? vlDosNoEnregEntiteArg = null)
        {
            DataGridViewComboBoxColumn dgvCbcCreateRtn = new DataGridViewComboBoxColumn();

            dgvCbcCreateRtn.HeaderText = "Ct";
            dgvCbcCreateRtn.DropDownWidth = 160;            
            dgvCbcCreateRtn.Width = 60;

            // Use the objForDataCombo enumerating class as the 
            // DataSource of the ColumnCombo
            dgvCbcCreateRtn.DataSource = dtbPopulateForComboBoxCommentaire(vlDosNoEnregEntiteArg);
            dgvCbcCreateRtn.ValueMember = "comCodeCommentaire";
            dgvCbcCreateRtn.DisplayMember = "comCodeCommentaire";
            dgvCbcCreateRtn.Name = "coloCodeCommentaireNew";

            DataGridView01.SetBackColorToColumnGrid(ref dgvCbcCreateRtn, strColorGridArg.colorZoneEditableSeule, false);

            return dgvCbcCreateRtn;
        }

        /// <summary>
        /// Sets up a fresh clsChoixCategorie03 for rule missions: ordered by code, code-and-label
        /// entry, no null catégorie, base label, the caller's main filter and both activation
        /// flags. It then loads the query that helper builds into the CategorieFamille table.
        /// </summary>
        private DataTable dtbPopulateForComboBoxCategorieRegle(
            ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, 
            bool bFactActPrevActivationArg,
            bool bReglesALVOVIKActivationArg)
        {
            ClsForDataCombo objForDataCombo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            string szNomTable;
            clsChoixCategorie03 objChoixCat03 = new clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
            SqlConnection sqlConnectDetm = null;

            objChoixCat03.RazElementsForResultat();
            objChoixCat03.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            objChoixCat03.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            objChoixCat03.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForRegleMission;
            objChoixCat03.gStrFiltrePrcp01 = strFiltrePrcp01Arg;
            objChoixCat03.gbWithCategorieNullVpdFrm = false;
            objChoixCat03.gbLibelleDeBaseVpdFrm = true;

            objChoixCat03.gbFactActPrevActivationVpdFrm = bFactActPrevActivationArg;
            objChoixCat03.gbReglesACRABULIActivationVpdFrm = bReglesALVOVIKActivationArg;
            

            /*On ouvre la connection nécessaire*/
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnectDetm, (int)EnumBaseOpened.BaseGI);

            // This name must match the one used when reading the table back below.
            szNomTable = "CategorieFamille";
            objForDataCombo.LoadDatas(sqlConnectDetm, objChoixCat03.szQryCtrlCategorie(), szNomTable);

            /*On ferme la connection*/
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnectDetm);

            return objForDataCombo.ObjetDataSetDbCombo.Tables[szNomTable];
        }

        /// <summary>
        /// Returns a combo column that stores cafCodeCategorie but displays cafNomCodeCategorie001,
        /// so the user picks by name while the cell keeps the code. The main filter is passed by
        /// reference down to the loader, which copies it into the query helper.
        /// </summary>
        public DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnCategorieRegle(
            ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, 
            ref BillingDAO.ConstantsTypes.StruColorGrid strColorGridArg,
            bool bFactActPrevActivationArg,
            bool bReglesALVOVIKActivationArg)
        {
            DataGridViewComboBoxColumn dgvCbcCreateRtn = new DataGridViewComboBoxColumn();

            dgvCbcCreateRtn.HeaderText = "Type";
            dgvCbcCreateRtn.DropDownWidth = 160;
            dgvCbcCreateRtn.Width = 100;

            // Use the objForDataCombo enumerating class as the 
            // DataSource of the ColumnCombo
            dgvCbcCreateRtn.DataSource = dtbPopulateForComboBoxCategorieRegle(ref strFiltrePrcp01Arg, 
                                                                              bFactActPrevActivationArg,
                                                                              bReglesALVOVIKActivationArg);
            dgvCbcCreateRtn.ValueMember = "cafCodeCategorie";
            dgvCbcCreateRtn.DisplayMember = "cafNomCodeCategorie001";
            dgvCbcCreateRtn.Name = "coloCodeCategorieNew";

            DataGridView01.SetBackColorToColumnGrid(ref dgvCbcCreateRtn, strColorGridArg.colorZoneEditableSeule, false);

            return dgvCbcCreateRtn;
        }

    }
}
