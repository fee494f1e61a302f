/*
 * Rebuilds the columns of the time-entry grid held in
 * strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP from scratch. It fills a local color set
 * and calls RechModeAffichageColumnGridSaisieTemps on both structures. It then empties the grid,
 * fixes its behaviour options and appends 83 columns in a fixed order, at indices 0 to 82. Columns
 * 0 to 23 can appear on screen, each shown or made editable from flags in strSaisieTemps; columns
 * 24 to 82 are always hidden and hold per-row values under names ending in New, Old or Pcdt. Every
 * column is fetched by its numeric position right after it is added, so inserting or moving one
 * addition shifts every later index, and the hard-coded index on the lines that follow would then
 * point at the wrong column. WidthColonnesTableauSaisieTemps runs last, once all 83 columns exist.
 */
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.SaisieTemps
{
	public partial class SaisieTemps02
	{
		/// <summary>
		/// Both structures are passed by ref, so any field the called helpers assign in them is
		/// seen by the caller; the grid itself is reached through
		/// strPlannCollPriberelArg.strSaisieTemps. Calling this method again does not stack
		/// columns, because rows and columns are cleared before anything is added, and the layout
		/// is rebuilt identically each time apart from the flag-driven visibility, editability,
		/// headers and colors.
		/// </summary>
		private void CreeColonnesTableauSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
		{
			// Reused handle: after each Add it is pointed at the column just appended, so the same
			// property lines can set visibility, editability, format, color, width and tooltip for
			// every column in turn.
			DataGridViewColumn objColAff;
			// Reassigned to a new DataGridViewCheckBoxColumn before each check box column is
			// added; a column object that already belongs to a DataGridView cannot be added a
			// second time, so reusing one instance would throw InvalidOperationException on the
			// second Add.
			DataGridViewCheckBoxColumn objChkColumn;
			// Used only for the single button column, which lands at index 23.
			DataGridViewButtonColumn objBtnColumn;
			// Color set local to this call; it is initialized and then filled before the first
			// SetBackColorToColumnGrid call, which reads its zone colors for each editable column.
			StruColorGrid strSgColor = new StruColorGrid();

			strSgColor.Initialize();

			// Fills strSgColor from strPlannCollPriberelArg.strArg; colorZoneEditableSeule,
			// colorZoneEditableForListeWithClickDroit and colorZoneWithClickDroitSeul are all read
			// from it further down, so this call must stay ahead of the first column that is
			// built.
			DataGridView01.RensStruColorGridWithTableCollaborateurs(strPlannCollPriberelArg.strArg, ref strSgColor, true);
			// Runs before any column is built and receives strPlannCollPriberelArg by ref, so any
			// visibility flag, header text or read-only flag it sets in strSaisieTemps is already
			// in place when the column setup below reads it.
			RechModeAffichageColumnGridSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);

			// traitement du DataGrid SaisieTemps
			//On nettoie
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.Clear();
			// Columns are cleared together with rows so that the first Add below lands at index 0
			// again; without this, a second call would append after the previous columns, and
			// Columns[0] to Columns[82] would refer to the old ones instead of the new ones.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Clear();
			// Reset at the same point as the rows and columns, before any column of the new layout
			// exists.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.RazTabForBottomBorderColorOnCell();
			// Le DataGrid
			//uniquement une ligne peut être sélectionnée à la fois
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.MultiSelect = false;
			//insertion de nouvelle ligne autorisée uniquement hors lecture seule
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.AllowUserToAddRows = ((!strPlannCollPriberelArg.strSaisieTemps.bReadOnly) ? true : false);
			//suppression de ligne interdite; on passe par le bouton pour supprimer une ligne
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.AllowUserToDeleteRows = false;
			//réorganisation de colonne interdite - proprement géré par l'utilisateur
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.AllowUserToOrderColumns = false;
			//redimensionnement de ligne interdite
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.AllowUserToResizeRows = false;
			//pas d'auto-ajustement des colonnes
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			//auto-ajustement de la hauteur des en-têtes
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			//ascenceurs autorisés
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.ScrollBars = ScrollBars.Both;
			//largeur de colonne
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNomJourSemNew", "");
			// Columns.Add(name, header) appends a text box column and the collection is empty at
			// this point, so the first Add lands at index 0 and Columns[0] is the column just
			// created. Column 0 has an empty header, is never editable, and shares
			// bFirstColumnsVisible with columns 3, 4 and 5.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[0];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible;
			objColAff.ReadOnly = true;
			objColAff.Width = 25;

			// Day-number column at index 1; its editability follows bReadOnly, so in read-only
			// mode the user cannot type in it.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNumeroJourNew", "Jour");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[1];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnNoJourVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			// "F0" shows a numeric value with no decimals: 7 displays as "7" and 7.6 as "8".
			objColAff.DefaultCellStyle.Format = "F0";
			// The color helper receives the same bReadOnly value that was just assigned to
			// ReadOnly, so the background color and the editable state of the column are driven by
			// one flag.
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 40;
			// MiddleRight keeps numbers of different lengths aligned on their last digit.
			objColAff.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// Date column at index 2, 80 pixels wide, shown according to bColumnDateVisible; no
			// Format is set here, so its cells use the default display of their values.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloDateNew", "Date");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[2];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnDateVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 80;

			// Columns 3, 4, 5, 7 and 8 use colorZoneEditableForListeWithClickDroit, while the
			// other editable columns use colorZoneEditableSeule; the zone color is the only
			// setting that sets these five apart.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleDossierNew", "Dossier");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[3];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableForListeWithClickDroit, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 120;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleMissionNew", "Mission");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[4];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableForListeWithClickDroit, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 90;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeMillesimeNew", "Mil.");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[5];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableForListeWithClickDroit, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 50;

			// The first check box column is built as its own object, because Columns.Add(name,
			// header) would create a text box cell type. Appended after the five text columns, it
			// becomes index 6, and it shares bVisibleFDAll with columns 13, 14, 15, 17 and 18.
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "PRFO";
			objChkColumn.Name = "coloChkForfaitFDNew";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[6];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			objColAff.Width = 40;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			// The tooltip text is computed once here, when the column is built, from
			// szRenvToolTipTextForfaitFD.
			objColAff.ToolTipText = szRenvToolTipTextForfaitFD();

			// Header text for columns 7 and 8 comes from string fields of strSaisieTemps rather
			// than literals, so the captions can change between calls; columns 12 and 16 take
			// their headers the same way.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeActiviteNew", strPlannCollPriberelArg.strSaisieTemps.szColumnNameCodeActivite);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[7];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableForListeWithClickDroit, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 50;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleActiviteNew", strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleActivite);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[8];
			// Column 8 is shown whatever the flags say; among columns 0 to 23 only columns 8 and
			// 16 are not tied to a visibility flag.
			objColAff.Visible = true;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableForListeWithClickDroit, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 90;

			//colonne ActiviteNonPrevue
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "ANP.";
			objChkColumn.Name = "coloChkColonneActiviteNonPrevueNew";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[9];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnActNonPrevVisible;
			// ReadOnly is fixed to true whatever bReadOnly holds, and no zone color is applied, so
			// this check box cannot be edited even when the rest of the grid can.
			objColAff.ReadOnly = true;
			objColAff.Width = 50;
			// The tooltip text is computed once, when the column is built.
			objColAff.ToolTipText = szRenvContenuInfoBulleForColumnActiviteNonPrevue();

			//colonne Forfait
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "Forfait";
			objChkColumn.Name = "coloChkForfaitNew";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[10];

			// Columns 10 and 11 both use bColumnsForfaitActiviteVisible, so the check box and its
			// quantity appear or disappear together.
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			objColAff.Width = 50;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.ToolTipText = "Pour le forfait par activité";

			// colonne Quantité
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloQteForfaitActiviteNew", "Quantité");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[11];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			// "0.00" always shows two decimals: 2.5 displays as "2.50" and 1.234 as "1.23".
			objColAff.DefaultCellStyle.Format = "0.00";
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 60;
			objColAff.ToolTipText = "Quantité pour le forfait par activité";
			objColAff.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// colonne Libellé libre
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleLigneLibreNew", strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleLibre);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[12];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			// At 150 pixels, this is the widest literal width set in this method.
			objColAff.Width = 150;

			//Colonne compte auxiliaire
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCompteAuxiliaire", "Cpt Aux.");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[13];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll;
			// Columns 13 and 14 are always read-only and get no zone color, even when bReadOnly is
			// false.
			objColAff.ReadOnly = true;
			objColAff.Width = 75;

			// colonne sactionanalytique
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloSectionAnalytique", "Sect. An.");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[14];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll;
			objColAff.ReadOnly = true;
			objColAff.Width = 75;

			//Colonne Non revalorisable
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "Non revalor.";
			objChkColumn.Name = "coloChkNonRevalorisableNew";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[15];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			objColAff.Width = 60;
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			// The tooltip text comes from a static method of ClassesDAO.FacturationAnp01 rather
			// than from this class.
			objColAff.ToolTipText = ClassesDAO.FacturationAnp01.szRenvToolTipTextNonRevalorisable();

			// colonne Nombre de professionnels
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNbreHeuresNew", strPlannCollPriberelArg.strSaisieTemps.szColumnNameNombrePro);
			// The column is registered under the name coloNbreHeuresNew, while its caption comes
			// from szColumnNameNombrePro; a lookup by name must use coloNbreHeuresNew. It is
			// always visible, like column 8.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[16];
			objColAff.Visible = true;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			objColAff.DefaultCellStyle.Format = "0.00";
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 60;
			objColAff.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// colonne prix unitaire
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloPrixUnitaireNew", "Taux");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[17];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			// The display format for the unit price comes from
			// ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire, whereas column 18 uses the
			// fixed standard format "c".
			objColAff.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 60;
			objColAff.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// Columns 17 and 18 get their tooltip from the same method, so both show the same
			// text.
			objColAff.ToolTipText = szRenvContenuInfoBulleForColumnPrixUnitaireTotal();

			// colonne prix total
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloPrixTotalNew", "Montant");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[18];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;
			// "c" formats a number as currency using the current culture: under en-US, 1234.5
			// displays as "$1,234.50".
			objColAff.DefaultCellStyle.Format = "c";
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneEditableSeule, strPlannCollPriberelArg.strSaisieTemps.bReadOnly);
			objColAff.Width = 70;
			objColAff.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			objColAff.ToolTipText = szRenvContenuInfoBulleForColumnPrixUnitaireTotal();

			// colonne cumul heures
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCumulHeures", "Cumul jour");
			// Columns 19 to 22 all use bVisibleTPAll and are always read-only, so they display
			// values and indicators that cannot be edited in the grid.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[19];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll;
			objColAff.ReadOnly = true;
			// Two decimals, as in the quantity column: 8 displays as "8.00".
			objColAff.DefaultCellStyle.Format = "0.00";
			objColAff.Width = 60;
			objColAff.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			//colonne indicateur Forfait Mission
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "FM";
			objChkColumn.Name = "coloChkIndicateurFM";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[20];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll;
			objColAff.ReadOnly = true;
			// At 30 pixels, the FM and FD indicator columns at indices 20 and 21 are the narrowest
			// columns in the method.
			objColAff.Width = 30;
			objColAff.ToolTipText = szRenvToolTipTextChkIndicateurFM();

			//colonne indicateur Forfait dossier
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "FD";
			objChkColumn.Name = "coloChkIndicateurFD";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[21];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll;
			objColAff.ReadOnly = true;
			objColAff.Width = 30;
			objColAff.ToolTipText = szRenvToolTipTextChkIndicateurFD();

			//colonne indicateur justifs
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "Justifs";
			objChkColumn.Name = "coloChkIndicateurJustifs";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[22];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll;
			objColAff.ReadOnly = true;
			// This is the only column colored with colorZoneWithClickDroitSeul. The helper is
			// given false as its read-only argument, even though the column itself was just made
			// read-only.
			DataGridView01.SetBackColorToColumnGrid(ref objColAff, strSgColor.colorZoneWithClickDroitSeul, false);
			objColAff.Width = 40;
			// The justifs tooltip method is called with true here.
			objColAff.ToolTipText = szRenvToolTipTextChkIndicateurJustifs(true);

			//colonne du bouton "Modif. comm."
			objBtnColumn = new DataGridViewButtonColumn();
			objBtnColumn.HeaderText = "Modif Comm.";
			objBtnColumn.Name = "coloPriberelButtonModifCommentaire";
			// With UseColumnTextForButtonValue set, every button cell shows the column's Text
			// instead of its own cell value.
			objBtnColumn.UseColumnTextForButtonValue = true;
			objBtnColumn.FlatStyle = FlatStyle.System;
			// btnCommentaire refers to the same object as objBtnColumn, so the template style and
			// Text set through it, before the Add, apply to the column that is added.
			DataGridViewButtonColumn btnCommentaire = objBtnColumn;
			// The Honeydew background is set on the cell template, so the cells of this column
			// start from that style.
			btnCommentaire.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
			btnCommentaire.Text = "...";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objBtnColumn);
			// The button column sits at index 23, the last column that can be shown.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[23];
			objColAff.Visible = strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible;
			// ReadOnly is set to false explicitly and does not depend on bReadOnly, unlike the
			// editable columns before it.
			objColAff.ReadOnly = false;
			objColAff.Width = 50;
			objColAff.ToolTipText = ClassesDAO.FacturationAnp01.szRenvToolTipTextAnpCommentaireFacturation();

			// colonne nom du jour initial - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNomJourOld", "NomJourOld");
			// From index 24 to the end, every column is hidden, and all of them except index 32
			// are also forced read-only; they get no width, color or format, so only their name
			// and position matter.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[24];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no du jour initial - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoJourOld", "NoJourOld");
			// Several values are stored as adjacent groups, for example coloNoJourOld here at 25
			// and coloDateOld at 26, matching visible columns 1 and 2 by name.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[25];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne date initial - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloDateOld", "DateOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[26];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne libellé dossier initial - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleDossierOld", "LibelleDossierOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[27];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne libellé mission initial - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleMissionOld", "LibelleMissionOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[28];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne code millesime d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeMillesimeOld", "CodeMillesimeOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[29];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne code activité initial - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeActiviteOld", "CodeActiviteOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[30];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne libelle activité initial - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleActiviteOld", "LibelleActiviteOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[31];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne initiale - invisible
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "ANP.";
			objChkColumn.Name = "coloChkColonneActiviteNonPrevueOld";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			// This is a second column with the header "ANP." after index 9; headers do not have to
			// be unique, so a lookup must use the name coloChkColonneActiviteNonPrevueOld. Unlike
			// its hidden neighbours, its ReadOnly follows bReadOnly.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[32];
			objColAff.Visible = false;
			objColAff.ReadOnly = strPlannCollPriberelArg.strSaisieTemps.bReadOnly;

			// colonne forfait d'origine - invisible
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "Forfait";
			objChkColumn.Name = "coloChkForfaitOld";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			// The header "Forfait" is also used at indices 10 and 70; only the names tell these
			// columns apart.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[33];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne quantité forfait activité d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloQteForfaitActiviteOld", "QteForfaitActiviteOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[34];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne libellé ligne libre d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleLigneLibreOld", "LibelleLigneLibreOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[35];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne nombre de professionnels d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNbreHeuresOld", "NbreHeuresOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[36];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg MIS (facture) (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregMisNew", "NoEnregMisNew");
			// Indices 37, 38 and 39 hold the NoEnregMis values with the suffixes New, Old and Pcdt
			// side by side.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[37];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg MIS (facture) d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregMisOld", "NoEnregMisOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[38];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg MISpcdt d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregMisPcdt", "NoEnregMisPcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[39];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne code dossier (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeDossierNew", "CodeDossierNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[40];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeDossierOld", "CodeDossierOld");
			// The CodeDossier pair sits at 40 and 41, the CodeEntite pair at 42 and 43, and the
			// CodeGroupeFacturation pair at 44 and 45.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[41];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			//colonne code de l'entité - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeEntiteNew", "CodeEntiteNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[42];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeEntiteOld", "CodeEntiteOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[43];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeGroupeFacturationNew", "CodeGroupeFacturationNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[44];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeGroupeFacturationOld", "CodeGroupeFacturationOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[45];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne code mission (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeMissionNew", "CodeMissionNew");
			// The CodeMission pair sits at indices 46 and 47.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[46];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeMissionOld", "CodeMissionOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[47];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du PRO - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregPro", "NoEnregPro");
			// NoEnregPro at 48 and GuidPro at 49 have no Old or Pcdt counterpart.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[48];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne uid du PRO - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloGuidPro", "GuidPro");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[49];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne libellé dossier (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleDossierPcdt", "LibelleDossierPcdt");
			// Indices 50 to 55 hold the Pcdt values for libellé dossier, code dossier, libellé
			// mission, millésime, code activité and libellé activité, in that order.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[50];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne code dossier (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeDossierPcdt", "CodeDossierPcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[51];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne libellé mission (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleMissionPcdt", "LibelleMissionPcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[52];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne code millesime (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeMillesimePcdt", "CodeMillesimePcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[53];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne code activite (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCodeActivitePcdt", "CodeActivitePcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[54];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne libellée activite (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLibelleActivitePcdt", "LibelleActivitePcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[55];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg LFA - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloProNoEnregLfa", "ProNoEnregLfa");
			// ProNoEnregLfa at 56 stands alone, with no suffixed counterpart.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[56];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du PRO (facture) (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
			// The NoEnregPrd triple takes indices 57, 58 and 59, in the order New, Old, Pcdt, as
			// the NoEnregMis triple does at 37 to 39.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[57];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du PRO (facture) d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[58];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du PRO - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregPrdPcdt", "NoEnregPrdPcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[59];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du class DosEntite (nouvelle entité) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregDosEntiteNew", "NoEnregDosEntiteNew");
			// Indices 60 to 69 are five New/Old pairs in a row: DosEntite, Grp, DosDossier, Mic
			// and Mim.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[60];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du class DosEntite (entité d'origine) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregDosEntiteOld", "NoEnregDosEntiteOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[61];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du classe groupe MISGRP (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregGrpNew", "NoEnregGrpNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[62];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du classe groupe MISGRP (ancienne valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregGrpOld", "NoEnregGrpOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[63];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du classe Dos_Dossier (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregDosDossierNew", "NoEnregDosDossierNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[64];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du classe Dos_Dossier (ancienne valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregDosDossierOld", "NoEnregDosDossierOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[65];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne enreg du classe Mis_Mission (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregMicNew", "NoEnregMicNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[66];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du classe Mis_Mission (ancienne valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregMicOld", "NoEnregMicOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[67];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne enreg du classe Mis_itsmlg (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregMimNew", "NoEnregMimNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[68];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne no enreg du classe Mis_itsmlg (ancienne valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloNoEnregMimOld", "NoEnregMimOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[69];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne forfait d'origine - invisible
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "Forfait";
			objChkColumn.Name = "coloChkForfaitPcdt";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			// coloChkForfaitPcdt at 70 and coloQteForfaitActivitePcdt at 71 mirror visible columns
			// 10 and 11 by name, after their Old versions at 33 and 34.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[70];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne forfait quantité d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloQteForfaitActivitePcdt", "QteForfaitActivitePcdt");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[71];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne commentaire facturatn (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCommentaireFacturationNew", "CommentaireFacturationNew");
			// The CommentaireFacturation pair sits at 72 and 73, and the LieuForFMKM pair at 74
			// and 75.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[72];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne commentaire facturation d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloCommentaireFacturationOld", "CommentaireFacturationOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[73];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne lieu pour FMKM MIS (nouvelle valeur) - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLieuForFMKMNew", "LieuForFMKMNew");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[74];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne lieu pour FMKM MIS d'origine - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloLieuForFMKMOld", "LieuForFMKMOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[75];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne indicateur FMKM liée à un FO ou AC déjà facturé - invisible
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "ChkLineFMKMFOACLieeFacturee";
			objChkColumn.Name = "coloChkLineFMKMFOACLieeFacturee";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			// Hidden check box columns 76 and 77 use their name as their header text.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[76];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne indicateur mois à facturer verrouillé - invisible
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "ChkMoisVerrouille";
			objChkColumn.Name = "coloChkMoisVerrouille";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[77];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			//colonne Non revalorisable (initiale)
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "ChkNonRevalorisableOld";
			objChkColumn.Name = "coloChkNonRevalorisableOld";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			// Indices 78 to 82 are the Old counterparts, by name, of visible columns 15, 6, 17, 18
			// and 22, in that order.
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[78];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			//colonne forfait Dossier (initiale)  - invisible
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "ChkForfaitFDOld";
			objChkColumn.Name = "coloChkForfaitFDOld";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[79];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne prix unitaire initiale - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloPrixUnitaireOld", "PrixUnitaireOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[80];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			// colonne prix total initiale - invisible
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add("coloPrixTotalOld", "PrixTotalOld");
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[81];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;

			//colonne indicateur justifs (initiale)
			objChkColumn = new DataGridViewCheckBoxColumn();
			objChkColumn.HeaderText = "ChkIndicateurJustifsOld";
			objChkColumn.Name = "coloChkIndicateurJustifsOld";
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Add(objChkColumn);
			objColAff = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[82];
			objColAff.Visible = false;
			objColAff.ReadOnly = true;
			// Runs last, after all 83 columns exist, so it can reach any of them by index; any
			// width it assigns takes effect over the literal widths set above.
			WidthColonnesTableauSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
		}
	}
}
