/*
 * A dialog that asks how a billing rule's label should be handled, fills a combo with label codes
 * for one entity record, and hands the choice back through public fields. The caller must set
 * gvlNoEnregDosEntiteFrm before showing the form, because Load uses it to build the combo query.
 * The three radio buttons show or hide the combo once loading is done. Validate writes the option
 * code, the chosen code and its looked-up label, sets gbValider and closes. Cancel clears both
 * strings and leaves gbValider false.
 */
namespace BillingDAO.Forms
{
	public partial class FrmValidationDevisLM03 : System.Windows.Forms.Form
	{
		private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private Libraries.ClassesDAO ClassesDAO { get; set; }
		private LibrariesBdd.ClsForDataCombo clsForDataComboCollabo;
		private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		public int? gvlNoEnregDosEntiteFrm;
		public string gszCodeCommentaireLibelleFrm;
		public string gszLibelleCommentaireLibelleFrm;

		/// <summary>
		/// Set only by Validate: 1 propagates the current label, 2 selects and propagates a label,
		/// 3 selects a label for the current line only.
		/// </summary>
		public int glOptionChoisie;
		public bool gbValider;
		/// <summary>
		/// While false, the radio handlers ignore changes; Load keeps it false until the combo is
		/// filled.
		/// </summary>
		private bool gTestZonesRgltFrm;

		public FrmValidationDevisLM03(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			clsForDataComboCollabo = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;
			Load += new System.EventHandler(FrmValidationDevisLM03_Load);
			optPropagerLibelle.CheckedChanged += new System.EventHandler(optPropagerLibelle_CheckedChanged);
			optSelectionnerLibelle.CheckedChanged += new System.EventHandler(optSelectionnerLibelle_CheckedChanged);
			optSelectionnerPropagerLibelle.CheckedChanged += new System.EventHandler(optSelectionnerPropagerLibelle_CheckedChanged);
			cmdAnnuler.Click += new System.EventHandler(cmdAnnuler_Click);
			cmdValider.Click += new System.EventHandler(cmdValider_Click);
		}

		/// <summary>
		/// Loads rows from the control query for the current entity record, then binds the combo
		/// with comCodeCommentaire as both display and value member.
		/// </summary>
		private void LoadDbComboCommentaireFrm()
		{
			System.Data.SqlClient.SqlConnection objConnectionSql = null;

			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnectionSql, 3);
			this.clsForDataComboCollabo.LoadDatas(objConnectionSql, RenvQrySelectCtrl01.szQryCtrlCommentaireLibelle(this.gvlNoEnregDosEntiteFrm), "Commentaire");
			clsForDataComboCollabo.ConnectDbComboToDatas(dbcChoixLibelle, "comCodeCommentaire", "comCodeCommentaire", null);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objConnectionSql);
		}

		/// <summary>
		/// Each handler reacts only when its own option becomes checked, so the combo's visibility
		/// follows the option just picked.
		/// </summary>
		private void optPropagerLibelle_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.gTestZonesRgltFrm && optPropagerLibelle.Checked)
			{
				this.dbcChoixLibelle.Visible = false;
			}
		}

		private void optSelectionnerLibelle_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.gTestZonesRgltFrm && optSelectionnerLibelle.Checked)
			{
				this.dbcChoixLibelle.Visible = true;
			}
		}

		private void optSelectionnerPropagerLibelle_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.gTestZonesRgltFrm && optSelectionnerPropagerLibelle.Checked)
			{
				this.dbcChoixLibelle.Visible = true;
			}
		}

		private void FrmValidationDevisLM03_Load(object sender, System.EventArgs e)
		{
			gbValider = false;
			this.gTestZonesRgltFrm = false;
			this.LoadDbComboCommentaireFrm();
			this.gTestZonesRgltFrm = true;
		}

		/// <summary>
		/// Outputs are nulled so the caller finds no label after a cancel.
		/// </summary>
		private void cmdAnnuler_Click(object sender, System.EventArgs e)
		{
			this.gszCodeCommentaireLibelleFrm = null;
			this.gszLibelleCommentaireLibelleFrm = null;
			this.gbValider = false;
			this.Close();
		}

		private void cmdValider_Click(object sender, System.EventArgs e)
		{
			bool bTest;
			Tables.TableCommentaire myTableCommentaire = new Tables.TableCommentaire();
			Tables.TableDossiers myTableDossiers = new Tables.TableDossiers();

			bTest = false;
			// The code is read before the option is checked, so option 1 also carries whatever the
			// combo holds, possibly nothing.
			gszCodeCommentaireLibelleFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcChoixLibelle);
			if (optPropagerLibelle.Checked)
			{
				glOptionChoisie = 1;
				bTest = true;
			}

			if (optSelectionnerLibelle.Checked)
			{
				glOptionChoisie = 3;
				// Options 2 and 3 need a code; without one a message is shown and the form stays
				// open.
				if (ClassesDAO.CopyLibrary.szNullVide(gszCodeCommentaireLibelleFrm) == "")
				{
					ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un libellé.", "Sage Gestion Cabinet Experts");
					bTest = false;
				}
				else
				{
					bTest = true;
				}
			}

			if (optSelectionnerPropagerLibelle.Checked)
			{
				glOptionChoisie = 2;
				if (ClassesDAO.CopyLibrary.szNullVide(gszCodeCommentaireLibelleFrm) == "")
				{
					ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un libellé.", "Sage Gestion Cabinet Experts");
					bTest = false;
				}
				else
				{
					bTest = true;
				}
			}

			// Reads the dossier by its record number, then the comment of type "L" with the chosen
			// code within that dossier, and returns its label.
			if (bTest)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));
				myTableDossiers.vlDosNoEnreg = this.gvlNoEnregDosEntiteFrm;
				ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, myTableDossiers);
				myTableCommentaire.vszComTypeCommentaire = "L";
				myTableCommentaire.vszComCodeCommentaire = this.gszCodeCommentaireLibelleFrm;
				ClassesDAO.RechEnregTables.bRechEnregTableCommentaireWithCode(ArgumentsDAO.strArg, myTableCommentaire, myTableDossiers);
				this.gszLibelleCommentaireLibelleFrm = myTableCommentaire.vszComLibelleCommentaire;
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
				gbValider = true;
				this.Close();
			}
		}
	}
}
