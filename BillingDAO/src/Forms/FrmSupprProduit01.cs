/*
 * Lets the user pick one product in a combo and delete it. The caller sets the public filter
 * fields before showing the form, and Load uses them to build the query that fills
 * dbcProduitSuppr. The Delete button, or Enter on the combo or on that button, goes through
 * OnValidateFrm, which passes the selected product number to Produits01 and closes the form only
 * when the deletion succeeded. Cancel, or Escape, closes without deleting, and the caller reads
 * gbProduitSupprimeResFrm afterwards to learn whether a product was removed.
 */
using System;
using System.Windows.Forms;
using CalneLia.Core;
using CalneLia.Billing;

namespace BillingDAO.Forms
{
	public partial class FrmSupprProduit01 : Form
	{
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// Holds the product list loaded in Load and binds it to dbcProduitSuppr.
		/// </summary>
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboProduitSuppr;
		/// <summary>
		/// These filters are passed unchanged to the query builder in Load, so they must be set
		/// before the form is shown.
		/// </summary>
		public int? glNoEnregCafFrm = null;
		public int? glNoEnregFamFrm = null;
		public int? gviChoixLettreMissionFrm = null;
		public int? gviChoixVerrouProduitFrm = null;
		/// <summary>
		/// Stays false unless OnValidateFrm sees a successful deletion; AbortAndCloseForm sets it
		/// back to false.
		/// </summary>
		public bool gbProduitSupprimeResFrm;

		public FrmSupprProduit01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO) 
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

			clsForDataComboProduitSuppr = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

			// Cet appel est requis par le concepteur.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call.
			Icon = EnumResources.copieTableSqlSvr;

			FormClosed += new FormClosedEventHandler(FrmSupprProduit01_FormClosed);
			Load += new EventHandler(FrmSupprProduit01_Load);
			cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
			cmdAnnuler.KeyDown += new KeyEventHandler(cmdAnnuler_KeyDown);
			cmdSupprimer.Click += new EventHandler(cmdSupprimer_Click);
			cmdSupprimer.KeyDown += new KeyEventHandler(cmdSupprimer_KeyDown);
			dbcProduitSuppr.KeyDown += new KeyEventHandler(dbcProduitSuppr_KeyDown);
		}


		//# Abonne dans le {Constructeur} de cette classe
		private void FrmSupprProduit01_FormClosed(object sender, FormClosedEventArgs e) 
		{
		}

		private void FrmSupprProduit01_Load(object sender, EventArgs e)
		{
			BillingDAO.ConstantsTypes.EnumCodeProduitSaisie intCodeProduitSaisie = new BillingDAO.ConstantsTypes.EnumCodeProduitSaisie();

			intCodeProduitSaisie = BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.Libelle;

			// Ouvrir la base SQL Server
			System.Data.SqlClient.SqlConnection objConnectionSql = null;
			// The connection object is produced by the library call through ref and is closed
			// again at the end of Load, once the combo data is loaded.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnectionSql, 3);

			// Liste des produits actifs exculsivement
			clsForDataComboProduitSuppr.LoadDatas(objConnectionSql, RenvQrySelectCtrl01.szQryCtrlProduitsWithNoEnregCafAndNoEnregFam(glNoEnregCafFrm, glNoEnregFamFrm, gviChoixVerrouProduitFrm, gviChoixLettreMissionFrm, true, intCodeProduitSaisie), "Produits");
			// Shows the prdNomCodeTypeProduit0001 column and uses prdNoEnreg as the selected value
			// that OnValidateFrm reads.
			clsForDataComboProduitSuppr.ConnectDbComboToDatas(dbcProduitSuppr, "prdNomCodeTypeProduit0001", "prdNoEnreg");

			// Fermer la base SQL Server
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objConnectionSql);
		}

		private void AbortAndCloseForm()
		{
			gbProduitSupprimeResFrm = false;
			Close();
		}

		private void OnValidateFrm()
		{
			int? lNoEnregOption = null;

			BillingDAO.ConstantsTypes.StruChgtMis strChgtMis = new BillingDAO.ConstantsTypes.StruChgtMis(ArgumentsDAO, ClassesDAO);
			strChgtMis.Initialize();
			strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

			// The selected value is read as text and converted to a nullable integer; with nothing
			// selected the result is tested as null below.
			lNoEnregOption = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcProduitSuppr));

			// If this check on temporary XML files returns false, nothing happens and the form
			// stays open.
			if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
			{
				if (ClassesDAO.CopyLibrary.bTesteIsNull(lNoEnregOption))
				{
					ClassesDAO.CopyLibrary.DialogMess(true, "Vous n'avez pas sélectionné de produit", "Sage Gestion Cabinet Experts");
					return;
				}

				// The product number travels to the deletion routine inside strChgtMis, which was
				// filled from the shared filter arguments above.
				strChgtMis.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr = lNoEnregOption;
				strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;

				ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMis, true, true);

				// If the deletion is refused or fails, the form stays open so that another product
				// can be chosen.
				if (strChgtMis.strMaintSql.strSupprOneData.bOkSupprPrd)
				{
					Close();
					gbProduitSupprimeResFrm = true;
				}
			}
		}

		private void cmdAnnuler_Click(object sender, EventArgs e)
		{
			AbortAndCloseForm();
		}

		private void cmdSupprimer_Click(object sender, EventArgs e)
		{
			OnValidateFrm();
		}


		/// <summary>
		/// Enter validates and Escape cancels, while other keys keep the control's normal handling.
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

		private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
		{
			// Cancel closes the form for whichever keys the helper accepts, so no key pressed on
			// Cancel can delete anything.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
			{
				AbortAndCloseForm();
			}
		}

		private void cmdSupprimer_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void dbcProduitSuppr_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

	}
}
