/*
 * Builds the history grid for one dossier, the right-click menus of the product trees, and the
 * rights, flags and window title the form starts with. Every edit event of the history grid goes
 * through one method. That method gathers the form's data and the selected tree node and hands
 * them, with the row and column, to a routine in `ClassesDAO.GestionCodeProduit07`. Every menu
 * item, in every menu, is wired to the same click handler, which can only tell items apart by
 * their `Name`. The read-only flag and the rights-dependent menu items are read when the grid and
 * menus are built, so the rights must be loaded before either is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ADODB;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.ConstantsTypes;
using LanvaFen.Tools;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;


namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : System.Windows.Forms.Form
	{
		private void AddDataGridViewHistoDossierOnForm()
		{

			// The grid is created with the same `ArgumentsDAO` and `ClassesDAO` objects the rest
			// of the form uses, and it is rebuilt from scratch on every call.
			dtgDataHistoDos = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
			dtgDataHistoDos.Enabled = true;
			// `gbDroitsLectureSeuleFrm` is read only at this point, so it must already be set by
			// `LoadCollaboAndDroitUtilisateurFrm`. A change to the flag after the grid exists does
			// not reach the grid.
			if (gbDroitsLectureSeuleFrm)
			{
				dtgDataHistoDos.ReadOnly = true;
			}
			Controls.Add(dtgDataHistoDos);
			// In WinForms, adding a control to a second collection takes it out of its previous
			// parent, so after this line the grid belongs to the group box rather than to the
			// form.
			grpDatasHistoDossier.Controls.Add(dtgDataHistoDos);
			// The location is relative to the group box, because that box is now the parent. The
			// grid's top-left corner is 28 pixels right of the box edge and 25 pixels below it.
			dtgDataHistoDos.Location = new Point(28, 25);
			dtgDataHistoDos.Margin = new Padding(3, 3, 3, 3);
			dtgDataHistoDos.Size = new Size(663, 330);

			// The first five handlers have general names, while the last three belong to this grid
			// and all end in `CellValueChangedOrValidedHistoOneDos`.
			dtgDataHistoDos.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
			dtgDataHistoDos.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
			dtgDataHistoDos.CellLeave += dtgDataGridView_CellLeave;
			dtgDataHistoDos.CellFormatting += dtgDataGridView_CellFormatting;
			dtgDataHistoDos.CellParsing += dtgDataGridView_CellParsing;
			dtgDataHistoDos.CellValueChanged += dtgViewForHistoOneDos_CellValueChanged;
			dtgDataHistoDos.CellValidated += dtgViewForHistoOneDos_CellValidated;
			dtgDataHistoDos.RowValidating += dtgViewForHistoOneDos_RowValidating;

			dtgDataHistoDos.Visible = true;
		}

		/// <summary>
		/// Does nothing while `gbLoadGridDataHistoOneDos` is set, so filling the grid in code does
		/// not count as a user edit. A null `vlColumnIndexArg` means the call came from row
		/// validation rather than from a single cell. After the external routine has run, the
		/// modified flag of the history grid is set back to false.
		/// </summary>
		private void CellValueChangedOrValidedHistoOneDos(object sender, int lRowIndexArg, int? vlColumnIndexArg)
		{
			if (gbLoadGridDataHistoOneDos == false)
			{
				// A fresh load-form structure is built on each call, so no values carry over from
				// one edit to the next.
				ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

				// The null test stops a null sender from being cast. The placeholder row that a
				// `DataGridView` adds at the bottom for new input is skipped, since it holds no
				// data yet.
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender) && ((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow)
					return;

				// The selected node is read before the transfers because the second transfer takes
				// it by reference and may fill it in.
				ConstantsTypes.StruGestionProduit strGestionProduitNodeSelected = strRenvStruGestionProduitNodeSelected();
				// `Initialize` has to run before the two transfers, or they would write into
				// fields that are not yet set.
				strGestProdLoadForm.Initialize();
				TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
				TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduitNodeSelected);

				// Both structures go by reference, so the routine can change them. The form reads
				// neither of them afterwards, apart from passing `strGestProdLoadForm` to the flag
				// reset below.
				ClassesDAO.GestionCodeProduit07.dtgViewForDatasHistoOneDossierCellValueChanged01(
					ref strGestProdLoadForm,
					ref strGestionProduitNodeSelected,
					lRowIndexArg,
					vlColumnIndexArg);

				// Clears only the flag of the `DataHistoDos` grid; the flags of the other grids
				// are not touched.
				SetFlagsDataGridModifiedFromDataGridFrm(
					ref strGestProdLoadForm,
					EnumGridGestProd.DataHistoDos,
					EnumSetFlagDataGrid.ToFalse);
			}
		}

		/// <summary>
		/// `e.Cancel` is never set here, so leaving a row is never blocked, whatever the routine
		/// decides.
		/// </summary>
		private void dtgViewForHistoOneDos_RowValidating(
			object sender,
			System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			// The same loading test is made again inside the shared method, so while the grid is
			// loading neither test lets the call through.
			if (gbLoadGridDataHistoOneDos == false)
			{
				CellValueChangedOrValidedHistoOneDos(sender, e.RowIndex, null);
			}
		}

		/// <summary>
		/// One user edit can reach the routine several times: on this value change, on the cell
		/// validation when the cell is left, and on the row validation. The routine must therefore
		/// give the same result when it runs again for the same row.
		/// </summary>
		private void dtgViewForHistoOneDos_CellValueChanged(
			object sender,
			System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			CellValueChangedOrValidedHistoOneDos(sender, e.RowIndex, e.ColumnIndex);
		}

		/// <summary>
		/// Passes the same row and column as the value-change handler, so the routine cannot tell
		/// which of the two events called it.
		/// </summary>
		private void dtgViewForHistoOneDos_CellValidated(
			object sender,
			System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			CellValueChangedOrValidedHistoOneDos(sender, e.RowIndex, e.ColumnIndex);
		}


		/// <summary>
		/// Builds the menu for the top level of the activities tree. Clearing first lets the method
		/// run again without doubling the items.
		/// </summary>
		private void InitialiseContextMenuStripNiv01TPFrm()
		{
			contextMenuTPNiv01Frm.Items.Clear();
			// The local starts as null and receives a new item before each use, so each item has
			// its own instance and its own `Click` subscription.
			System.Windows.Forms.ToolStripMenuItem menuItem = default(System.Windows.Forms.ToolStripMenuItem);

			menuItem = new ToolStripMenuItem();
			// The shared click handler tells actions apart by this `Name`, not by the text. The
			// same names come back in the other menus, sometimes under different texts.
			menuItem.Name = "ajoutFamille";
			menuItem.Text = "Ajouter une famille";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			// Separators come from the `ContextMenuStrip01` helper, which takes the menu by
			// reference.
			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNiv01Frm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer un produit";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduits";
			menuItem.Text = "Supprimer des produits";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerFamilles";
			menuItem.Text = "Supprimer des familles";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			// The rename item, and the separator before it, appear only when
			// `bDroitManagerOrAdmFacturationFrm()` is true at build time. Without that right the
			// menu has one separator fewer.
			if (bDroitManagerOrAdmFacturationFrm())
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNiv01Frm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renommerProduits";
				menuItem.Text = "Renommer des produits";
				contextMenuTPNiv01Frm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			}

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNiv01Frm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "imprimerListeActivitesSimple";
			menuItem.Text = "Imprimer la liste des Activités / Travaux de la mission sans les taux";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "imprimerListeActivitesComplet";
			menuItem.Text = "Imprimer la liste des Activités / Travaux de la mission avec les taux";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNiv01Frm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "archiverReactiverActivites";
			menuItem.Text = "Archiver/Réactiver les activités et travaux";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "annexerRafaleLettreMission";
			menuItem.Text = "Annexer en rafale à la lettre de mission";
			contextMenuTPNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			// The quote option depends on `gbAffichageOptionsDevisPM` as it stands when this
			// method runs. If that flag changes, this method must be called again for the menu to
			// follow.
			if (gbAffichageOptionsDevisPM)
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNiv01Frm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renseignerDonneesPourDevisPM";
				menuItem.Text = "Renseigner les données pour les devis";
				contextMenuTPNiv01Frm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);
			}

		}

		/// <summary>
		/// Menu for a family node of the activities tree. It matches the top-level menu except for
		/// three points: "ajoutProduit" replaces "ajoutFamille", "supprimerUneFamille" replaces
		/// "supprimerFamilles", and the annex item comes before the archive item.
		/// </summary>
		private void InitialiseContextMenuStripTPNivFamFrm()
		{
			contextMenuTPNivFamFrm.Items.Clear();

			System.Windows.Forms.ToolStripMenuItem menuItem = default(System.Windows.Forms.ToolStripMenuItem);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter un produit";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNivFamFrm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer un produit";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);


			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduits";
			menuItem.Text = "Supprimer des produits";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerUneFamille";
			menuItem.Text = "Supprimer une famille";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			if (bDroitManagerOrAdmFacturationFrm())
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNivFamFrm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renommerProduits";
				menuItem.Text = "Renommer des produits";
				contextMenuTPNivFamFrm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			}

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNivFamFrm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "imprimerListeActivitesSimple";
			menuItem.Text = "Imprimer la liste des Activités / Travaux de la mission sans les taux";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "imprimerListeActivitesComplet";
			menuItem.Text = "Imprimer la liste des Activités / Travaux de la mission avec les taux";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNivFamFrm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "annexerRafaleLettreMission";
			menuItem.Text = "Annexer en rafale à la lettre de mission";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "archiverReactiverActivites";
			menuItem.Text = "Archiver/Réactiver les activités et travaux";
			contextMenuTPNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			if (gbAffichageOptionsDevisPM)
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuTPNivFamFrm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renseignerDonneesPourDevisPM";
				menuItem.Text = "Renseigner les données pour les devis";
				contextMenuTPNivFamFrm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);
			}

		}

		/// <summary>
		/// Fills six small menus, for packs, qualitative criteria, qualitative coefficients,
		/// entries, invoices and discounts. Each menu is cleared, then given a delete item and an
		/// add item, with no separators and no rights check.
		/// </summary>
		private void InitialiseContextMenuStripNamFrm()
		{
			contextMenuPackNamNiv01Frm.Items.Clear();

			System.Windows.Forms.ToolStripMenuItem menuItem = default(System.Windows.Forms.ToolStripMenuItem);

			menuItem = new ToolStripMenuItem();
			// Every menu here reuses "supprimerProduit" and "ajoutProduit" even though the texts
			// speak of packs, criteria or discounts. The click handler therefore gets the same
			// action name whichever of the six menus was used.
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer un pack";
			contextMenuPackNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter un pack";
			contextMenuPackNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			//Critères qualitatifs

			contextMenuQualitatifNamNiv01Frm.Items.Clear();

			// The one `menuItem` local is reused across the menus, and each new item is added only
			// to the menu named on its own line.
			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer un critère qualitatif";
			contextMenuQualitatifNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter un critère qualitatif";
			contextMenuQualitatifNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			//Coeffiecient Qualitatif
			contextMenuCoeffQualitatNamNiv01Frm.Items.Clear();

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer un coefficient qualitatif";
			contextMenuCoeffQualitatNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter un coefficient qualitatif";
			contextMenuCoeffQualitatNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			//Ecritures

			contextMenuEcritureNamNiv01Frm.Items.Clear();

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer une écriture - lettre de mission";
			contextMenuEcritureNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter une écriture - lettre de mission";
			contextMenuEcritureNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			//Factures

			contextMenuFactureNamNiv01Frm.Items.Clear();

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer une facture - lettre de mission";
			contextMenuFactureNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter une facture - lettre de mission";
			contextMenuFactureNamNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			//Remises

			contextMenuRemiseNiv01Frm.Items.Clear();

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer une remise";
			contextMenuRemiseNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter une remise";
			contextMenuRemiseNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

		}
		/// <summary>
		/// Menu for the top level of the expenses and disbursements tree. It follows the layout of
		/// the activities menu but has its own print and archive names, plus an item for posting to
		/// an auxiliary account that the family-level menu does not have.
		/// </summary>
		private void InitialiseContextMenuStripFDNiv01Frm()
		{
			contextMenuFDNiv01Frm.Items.Clear();

			System.Windows.Forms.ToolStripMenuItem menuItem = default(System.Windows.Forms.ToolStripMenuItem);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutFamille";
			menuItem.Text = "Ajouter une famille";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNiv01Frm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer un produit";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduits";
			menuItem.Text = "Supprimer des produits";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerFamilles";
			menuItem.Text = "Supprimer des familles";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			if (bDroitManagerOrAdmFacturationFrm())
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNiv01Frm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renommerProduits";
				menuItem.Text = "Renommer des produits";
				contextMenuFDNiv01Frm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);
			}

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNiv01Frm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "imprimerFraisEtDebours";
			menuItem.Text = "Imprimer la liste des frais et débours";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNiv01Frm);

			menuItem = new ToolStripMenuItem();
			// This posting item, and the separator before it, exist only in this top-level menu.
			menuItem.Name = "comptabiliserFraisEtDeboursCptAux";
			menuItem.Text = "Comptabiliser les frais et débours dans un compte auxiliaire";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNiv01Frm);

			menuItem = new ToolStripMenuItem();
			// The name "archiverReactiverFD" differs from the activities menus'
			// "archiverReactiverActivites", so the handler can run a separate action for each
			// tree.
			menuItem.Name = "archiverReactiverFD";
			menuItem.Text = "Archiver/Réactiver les frais et débours";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "annexerRafaleLettreMission";
			menuItem.Text = "Annexer en rafale à la lettre de mission";
			contextMenuFDNiv01Frm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			if (gbAffichageOptionsDevisPM)
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNiv01Frm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renseignerDonneesPourDevisPM";
				menuItem.Text = "Renseigner les données pour les devis";
				contextMenuFDNiv01Frm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);
			}

		}

		/// <summary>
		/// Family-level menu of the expenses tree. It offers the product-level add and a
		/// single-family delete, has no posting item, and puts archive before annex.
		/// </summary>
		private void InitialiseContextMenuStripFDNivFamFrm()
		{
			contextMenuFDNivFamFrm.Items.Clear();

			System.Windows.Forms.ToolStripMenuItem menuItem = default(System.Windows.Forms.ToolStripMenuItem);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "ajoutProduit";
			menuItem.Text = "Ajouter un produit";
			contextMenuFDNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNivFamFrm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduit";
			menuItem.Text = "Supprimer un produit";
			contextMenuFDNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerProduits";
			menuItem.Text = "Supprimer des produits";
			contextMenuFDNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "supprimerUneFamille";
			menuItem.Text = "Supprimer une famille";
			contextMenuFDNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			if (bDroitManagerOrAdmFacturationFrm())
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNivFamFrm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renommerProduits";
				menuItem.Text = "Renommer des produits";
				contextMenuFDNivFamFrm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);
			}

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNivFamFrm);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "imprimerFraisEtDebours";
			menuItem.Text = "Imprimer la liste des frais et débours";
			contextMenuFDNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNivFamFrm);


			menuItem = new ToolStripMenuItem();
			menuItem.Name = "archiverReactiverFD";
			menuItem.Text = "Archiver/Réactiver les frais et débours";
			contextMenuFDNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "annexerRafaleLettreMission";
			menuItem.Text = "Annexer en rafale à la lettre de mission";
			contextMenuFDNivFamFrm.Items.Add(menuItem);
			menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);

			if (gbAffichageOptionsDevisPM)
			{
				ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuFDNivFamFrm);

				menuItem = new ToolStripMenuItem();
				menuItem.Name = "renseignerDonneesPourDevisPM";
				menuItem.Text = "Renseigner les données pour les devis";
				contextMenuFDNivFamFrm.Items.Add(menuItem);
				menuItem.Click += new EventHandler(this.contextMenuTPNiv01Frm_Click);
			}

		}
		/// <summary>
		/// Rebuilds all the menu groups. Each builder clears only its own menus, so the calls could
		/// run in any order. The results do depend on the rights and option flags at the moment of
		/// the call.
		/// </summary>
		private void InitialiseContextMenuStripFrm()
		{
			InitialiseContextMenuStripNiv01TPFrm();
			InitialiseContextMenuStripTPNivFamFrm();
			InitialiseContextMenuStripNamFrm();
			InitialiseContextMenuStripFDNiv01Frm();
			InitialiseContextMenuStripFDNivFamFrm();
		}

		/// <summary>
		/// Loads the user's billing rights into form fields, reads the dossier and the exercise
		/// matching the period end, and sets the entity and analytic-accounting flags. It then
		/// builds the window caption and fills the distance labels. The database reads sit between
		/// opening and closing the connection.
		/// </summary>
		private void LoadCollaboAndDroitUtilisateurFrm()
		{
			ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadForm = new ConstantsTypes.StruGestCollOnLoadForm();
			Tables.TableDossiers tbaDossiers = new Tables.TableDossiers();
			Tables.TableExercices tbaExercices = new Tables.TableExercices();
			// The structure is initialized before the rights call fills it by reference.
			strGestCollOnLoadForm.Initialize();

			// Rights are requested for the `Facturation` category. The four flags below are plain
			// copies of the results, so they must be copied again whenever the structure is
			// reloaded.
			ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strGestCollOnLoadForm, ConstantsTypes.EnumDroitsUser.Facturation, true, true);
			gbDroitsAucunFrm = strGestCollOnLoadForm.bDroitsAucunAdmFact;
			gbDroitsLectureSeuleFrm = strGestCollOnLoadForm.bDroitsLectureSeuleAdmFact;
			gbDroitAdministrateurFacturation = strGestCollOnLoadForm.bDroitAdministrateurFacturation;
			gbDroitManager = strGestCollOnLoadForm.bDroitManager;


			//Gestion du titre
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

			//Modication 28/09/2016 via l'appel à la fonction public String szRenvCodeDossierEntiteFrm()
			tbaDossiers.vszDosCodeDossier = szRenvCodeDossierEntiteFrm();
			// The lookup's return value is not checked, so the title and the flags below are built
			// from whatever the dossier record holds after the call.
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, tbaDossiers);

			// The dossier name, the company name and the entity code are passed through
			// `szNullVide` before being joined into the dossier part of the title.
			string sztittre = ClassesDAO.Library.szRenvChaineWith3Chaines(
			ClassesDAO.CopyLibrary.szNullVide(tbaDossiers.vszDosNomDossier),
			ClassesDAO.CopyLibrary.szNullVide(tbaDossiers.vszDosRaisonSociale),
			ClassesDAO.CopyLibrary.szNullVide(szRenvCodeDossierEntiteFrm()));

			// The stored integer field is turned into a boolean through `bRenvBooleanWithInteger`.
			gbDossierEstEntiteFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaDossiers.viDosCabinetEntite);

			//Modication 28/09/2016 via l'appel à la fonction public String szRenvCodeDossierEntiteFrm()
			tbaDossiers.vszDosCodeDossier = szRenvCodeDossierEntiteFrm();
			// The exercise is searched by the period end date taken from the rights structure, so
			// it depends on that structure being loaded first.
			ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(ArgumentsDAO.strArg, ref tbaExercices, tbaDossiers, strGestCollOnLoadForm.vPeriodeFinCoala);

			// Analytic accounting is a property of the exercise that was found, not of the
			// dossier.
			gbComptaAnalytiqueFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaExercices.viExeComptabilisationAnalytique);

			// The connection is closed through `strTbaSql`. After this line the method does no
			// further lookups of its own.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

			// Category prefixes are added in a fixed order, each ending with " - ". With
			// activities and expenses both selected, the caption begins with "Activités et nature
			// des travaux de la mission - Frais et débours - ".
			string szTexteCategorie = "";
			if (gStrFiltrePrcp01.strSelProdCat.bSelProdTP)
			{
				szTexteCategorie = szTexteCategorie + "Activités et nature des travaux de la mission - ";
			}
			if (gStrFiltrePrcp01.strSelProdCat.bSelProdFD)
			{
				szTexteCategorie = szTexteCategorie + "Frais et débours - ";
			}
			if (gStrFiltrePrcp01.strSelProdCat.bSelProdBU)
			{
				szTexteCategorie = szTexteCategorie + "BU - ";
			}
			if (gStrFiltrePrcp01.strSelProdCat.bSelProdLI)
			{
				szTexteCategorie = szTexteCategorie + "LI - ";
			}
			if (gStrFiltrePrcp01.strSelProdCat.bSelProdPACKNAM)
			{
				szTexteCategorie = szTexteCategorie + "Packs - ";
			}
			// Either of the two discount categories, or both, adds a single "Remises - " prefix.
			if (gStrFiltrePrcp01.strSelProdCat.bSelProdRC || gStrFiltrePrcp01.strSelProdCat.bSelProdRF)
			{
				szTexteCategorie = szTexteCategorie + "Remises - ";
			}


			szTexteCategorie = szTexteCategorie + ClassesDAO.CopyLibrary.szNullVide(sztittre);
			// The suffix comes from the rights structure and follows the dossier part. A caption
			// with only packs selected reads "Packs - ", then the dossier part, then this suffix.
			szTexteCategorie = szTexteCategorie + strGestCollOnLoadForm.szFinTitreFenForFact;

			Text = szTexteCategorie;

			// Both label routines get the dossier record that was read above, passed by reference.
			RensLblAideDistanceKMAllEntAllCollFrm(ref tbaDossiers);
			RensLblAideDistanceKMGridSiteGeoFrm(ref tbaDossiers);

		}

	}
}
