namespace BillingDAO.Forms
{

    public partial class FrmGridGener03 : System.Windows.Forms.Form
    {

        #region Form properties

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        #endregion

        private BillingDAO.Libraries.CustomDataGridView dtgGrid = null;
        public string gszTypeTraitement = "";
        public bool gbDroitsLectureSeuleFrm = false;
        public System.Nullable<int> gvlNoEnregPrd = null;
        public BillingDAO.Missions.ClsChoixMissionVpd01 clsChoixMissionVpd01Frm = new BillingDAO.Missions.ClsChoixMissionVpd01();

        // pour sortir du dataGrid
        private bool gbLeaveDtgGridFrm = false;

        public FrmGridGener03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);

            // Cet appel est requis par le concepteur.
            InitializeComponent();

            // Ajoutez une initialisation quelconque après l'appel InitializeComponent().
            this.Icon = BillingDAO.EnumResources.copieTableSqlSvr;

            // ajouter les chargements de form et de control necessaires
            this.Load += new System.EventHandler(this.FrmGridGener03_Load);

            this.cmdEnregDataGridView.MouseHover += cmdEnregDataGridView_MouseHover;
            this.cmdEnregDataGridView.Click += cmdEnregDataGridView_Click;
            this.cmdAddOneLineInDataGrid.MouseHover += cmdAddOneLineInDataGrid_MouseHover;
            this.cmdAddOneLineInDataGrid.Click += cmdAddOneLineInDataGrid_Click;
            this.cmdDelOneLineInDataGrid.MouseHover += cmdDelOneLineInDataGrid_MouseHover;
            this.cmdDelOneLineInDataGrid.Click += cmdDelOneLineInDataGrid_Click;
        }

        #region Fonctions de remplissage du tableau de modif du budget des temps
        // *************************************
        // ** Fonctions de remplissage tableau **
        // *************************************

        /// <summary>
        /// appelFenetresChoixForModifPriberel01Frm()
        /// </summary>
        private void appelFenetresChoixForModifPriberel01Frm(int lRowIndexArg, int iColumnIndexArg)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormTmp = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelTmp = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelTmp.Initialize();
            strGridGenerFormTmp.Initialize();

            // Transférer datas to struct
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelTmp);

            // Appeler la fenetre de choix adpatée à la colonne du datagrigview
            ClassesDAO.GestionBudgets00.AppelFenetresChoixForModifPriberel01(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, lRowIndexArg, iColumnIndexArg);
        }

        /// <summary>
        /// dtgViewForModifPriberel01_CellMouseDoubleClick
        /// </summary>
        private void dtgViewForModifPriberel01_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForModifPriberel01Frm(e.RowIndex, e.ColumnIndex);
            }
        }


        /// <summary>
        /// dtgViewForModifPriberel01_CellMouseClick
        /// </summary>
        private void dtgViewForModifPriberel01_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                appelFenetresChoixForModifPriberel01Frm(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// dtgViewForModifPriberel01_CellValidated
        /// </summary>
        private void dtgViewForModifPriberel01_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormTmp = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelTmp = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelTmp.Initialize();
            strGridGenerFormTmp.Initialize();

            if (((BillingDAO.Libraries.CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
            {
                return;
            }

            // Transférer datas to struct
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelTmp);

            ClassesDAO.GestionBudgets00.dtgViewForModifPriberel01CellValidated(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, e.RowIndex, e.ColumnIndex);

        }
        /// <summary>
        /// dtgViewForModifPriberel01_RowValidating
        /// </summary>
        private void dtgViewForModifPriberel01_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormTmp = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelTmp = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelTmp.Initialize();
            strGridGenerFormTmp.Initialize();

            // verifier que on n'est pas parti de la grille
            if (this.gbLeaveDtgGridFrm == false)
            {
                // Transférer datas to struct
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelTmp);

                // ejecuter la ligne de code de test et de verification
                if (!ClassesDAO.GestionBudgets03.bTesterOneLineForAffectTpsPriberel02(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, args.RowIndex))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, args.RowIndex, strPlannCollPriberelTmp.strModifLigPriberelDet.lNoZoneInError, true);
                }
            }
        }


        /// <summary>
        /// dtgViewForModifPriberel01_GotFocus
        /// </summary>
        private void dtgViewForModifPriberel01_GotFocus(object sender, System.EventArgs e)
        {
            this.gbLeaveDtgGridFrm = false;
        }
        /// <summary>
        /// dtgViewForModifPriberel01_Leave
        /// </summary>
        private void dtgViewForModifPriberel01_Leave(object sender, System.EventArgs e)
        {
            this.gbLeaveDtgGridFrm = true;
        }

        /// <summary>
        ///  TransfDatasToStruPlannCollPriberel Transfer datas To StruPlannCollPriberel
        /// </summary>
        /// <param name="strPlannCollPriberelArg"> Struc to transfer</param>
        private void TransfDatasToStruPlannCollPriberel(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();

            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
        }
        // *************************************
        // ** Fonctions de remplissage tableau **
        // *************************************
        #endregion

        #region Transform datas
        // *************************************
        // ***  Fonctions de Transformations ***
        // *************************************
        /// <summary>
        /// TransfDatasToStruGridGenerFrm()
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            strGridGenerFormArg.strArg = this.ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = this.dtgGrid;
            strGridGenerFormArg.lblCompteur = this.lblCompteur01;
            strGridGenerFormArg.szTypeTraitement = this.gszTypeTraitement;
            strGridGenerFormArg.strModifPriberelGrid01.vlNoEnregPrdActSel = this.gvlNoEnregPrd;
        }
        // *************************************
        // ***  Fonctions de Transformations ***
        // *************************************
        #endregion

        #region Dessin de la fenetre
        // *************************************
        //         dessin de la fenetre         
        // *************************************
        private void AddDataGridFrm()
        {
            // declare datagridview
            this.dtgGrid = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // set dtgview read only ?
            if (this.gbDroitsLectureSeuleFrm == true)
            {
                this.dtgGrid.ReadOnly = true;
            }

            // 
            // dtgDataGridView
            // 
            this.Controls.Add(this.dtgGrid);
            this.panelGrid001.Controls.Add(this.dtgGrid);

            this.dtgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgGrid.Location = new System.Drawing.Point(2, 2);
            this.dtgGrid.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dtgGrid.Size = new System.Drawing.Size(700, 550);

            // events
            this.dtgGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            this.dtgGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            this.dtgGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            this.dtgGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);
            this.dtgGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgViewForModifPriberel01_CellMouseClick);
            this.dtgGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewForModifPriberel01_CellValidated);
            this.dtgGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgViewForModifPriberel01_CellMouseDoubleClick);
            this.dtgGrid.Leave += new System.EventHandler(this.dtgViewForModifPriberel01_Leave);
            this.dtgGrid.GotFocus += new System.EventHandler(this.dtgViewForModifPriberel01_GotFocus);
            this.dtgGrid.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgViewForModifPriberel01_RowValidating);
        }
        // *************************************
        //         dessin de la fenetre         
        // *************************************
        #endregion

        #region événements de la forme
        // *************************************
        //   événements de la forme courante    
        // *************************************
        private void FrmGridGener03_Load(System.Object sender, System.EventArgs e)
        {
            string stTmp;
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormTmp = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelTmp = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelTmp.Initialize();
            strGridGenerFormTmp.Initialize();

            clsChoixMissionVpd01Frm.RazElementsForResultat();

            // add datagridview
            AddDataGridFrm();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelTmp);

            // preparer le message en premiere partie
            stTmp = "Pour enregistrer ";
            strGridGenerFormTmp.szTypeTraitement = gszTypeTraitement;

            switch (gszTypeTraitement)
            {
                case "MODIF_ACT_ANNUELLE_PRIBEREL01":
                    this.Text = "Budget des temps détaillés : modification des activités ponctuelles/annuelles";
                    stTmp = stTmp + "les modifications";
                    cmdAddOneLineInDataGrid.Enabled = false;
                    break;
                case "MODIF_ACT_ANNUELLE_PRIBEREL02":
                    this.Text = "Budget des temps détaillés : modification des activités";
                    stTmp = stTmp + "les ajouts et modifications";
                    cmdAddOneLineInDataGrid.Enabled = true;
                    break;
            }

            // preparer le message en deuxieme partie
            stTmp = stTmp + ", il faut cliquer sur le bouton enregistrer";
            lblCompteur01.Text = stTmp;
            ClassesDAO.GestionBudgets01.ChargerTableauGeneriqueForModifPriberel01ForForm(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, ref strGridGenerFormTmp.strArg, true, true);

            //' passifier leavedatagrid
            this.gbLeaveDtgGridFrm = false;


            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = this.dtgGrid;
            }

        }
        // *************************************
        // ********événements de la forme*******
        // *************************************
        #endregion

        #region événements des controles
        // *************************************
        //    événements des controles courants 
        // *************************************
        private void cmdEnregDataGridView_MouseHover(object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }
        private void cmdAddOneLineInDataGrid_MouseHover(object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdDelOneLineInDataGrid_MouseHover(object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        /// <summary>
        /// cmdDelOneLineInDataGrid_Click
        /// </summary>
        private void cmdDelOneLineInDataGrid_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormTmp = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelTmp = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelTmp.Initialize();
            strGridGenerFormTmp.Initialize();

            // Transférer datas to struct
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelTmp);

            ClassesDAO.GestionBudgets00.DelOneLineInDataGridPriberel(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, ref dtgGrid);

            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = this.dtgGrid;
            }
        }


        /// <summary>
        /// cmdAddOneLineInDataGrid_Click
        /// </summary>
        private void cmdAddOneLineInDataGrid_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormTmp = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelTmp = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelTmp.Initialize();
            strGridGenerFormTmp.Initialize();

            // Transférer datas to struct
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelTmp);

            ClassesDAO.GestionBudgets00.AddOneLineInDataGridPriberel(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, ref clsChoixMissionVpd01Frm, ref dtgGrid);

            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = this.dtgGrid;
            }
        }

        /// <summary>
        /// cmdEnregDataGridView_Click
        /// </summary>
        private void cmdEnregDataGridView_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormTmp = new BillingDAO.ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelTmp = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelTmp.Initialize();
            strGridGenerFormTmp.Initialize();

            // Transférer datas to struct
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormTmp);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelTmp);

            bool bRetour;

            // ejecuter la ligne de code de test et de verification
            if (dtgGrid.Rows.Count > 0)
            {
                bRetour = ClassesDAO.GestionBudgets03.bTesterOneLineForAffectTpsPriberel02(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, dtgGrid.CurrentRow.Index);
            }
            else
            {
                bRetour = true;
            }

            // si pas de pb => enregistrer
            if (bRetour)
            {
                // enregistrer
                ClassesDAO.GestionBudgets01.EnregistrerDatasForModifPriberel01ForForm(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp);
                ClassesDAO.GestionBudgets01.ChargerTableauGeneriqueForModifPriberel01ForForm(ref strGridGenerFormTmp, ref strPlannCollPriberelTmp, ref strGridGenerFormTmp.strArg, true, true);
            }

            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = this.dtgGrid;
            }
        }
        // *************************************
        // *******événements des controles******
        // *************************************
        #endregion

        #region événements du datagrid
        // *************************************
        // *******événements dutadagridview*****
        // *************************************
        /// <summary>
        /// dtgGrid_CurrentCellDirtyStateChanged fonction ds dataGridTreatment
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
            return;
        }

        /// <summary>
        ///  dtgDataGridView_PreviewKeyDown fonction ds dataGridTreatment
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
            return;
        }
        /// <summary>
        /// dtgDataGridView_CellLeave fonction ds dataGridTreatment
        /// </summary>
        private void dtgDataGridView_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
            return;
        }

        /// <summary>
        /// dtgDataGridView_CellFormatting fonction ds dataGridTreatment
        /// </summary>
        private void dtgDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
            return;
        }
        /// <summary>
        /// dtgDataGridView_CellParsing fonction ds dataGridTreatment
        /// </summary>
        private void dtgDataGridView_CellParsing(object sender, System.Windows.Forms.DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
            return;
        }
        // *************************************
        // *******événements dutadagridview*****
        // *************************************
        #endregion
    }
}
