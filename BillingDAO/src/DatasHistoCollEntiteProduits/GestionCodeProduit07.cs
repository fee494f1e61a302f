/*
 * Shows and edits the date and unit-price history of one dossier in a grid, and writes edits back
 * to the database. Loading reads the dossier's HistoDataDossier rows ordered by start date into
 * the grid, one row per record. Each grid row keeps its editable values in the visible columns 1
 * to 6 and a hidden copy of the values last loaded or saved in columns 9 to 14; edits are detected
 * by comparing the two. Every row passes through the shared strOneLineHistoOneDossier struct
 * inside the caller's StruGestProdLoadForm, which is passed by ref so that grid, recordsets,
 * counters and flags persist between calls. Saving copies the grid into two temporary tables, runs
 * a check and then a stored procedure, and finally makes the hidden copies match the saved values.
 */
using ADODB;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
	/// <summary>
	/// Holds no row data of its own: every method works on the StruGestProdLoadForm the caller
	/// passes in, so that struct must carry an open grid, the recordsets and the connection
	/// arguments.
	/// </summary>
	public class GestionCodeProduit07
	{
		/// <summary>
		/// Argument object received from the caller; it is handed to each helper built in the
		/// constructor and to the Forms01 used for the reset confirmation.
		/// </summary>
		private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

		/// <summary>
		/// Entry point to the shared libraries (Library, LibraryBdd, CopyLibrary) and to the
		/// sibling GestionCodeProduit01 and GestionCodeProduit02 classes, which supply the dossier
		/// code and the period check.
		/// </summary>
		private Libraries.ClassesDAO ClassesDAO { get; set; }

		private LibrariesBdd.RazStructTables RazStructTables { get; set; }

		private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

		/// <summary>
		/// Grid helper, used here while the history columns are built, to read the colour settings
		/// and to colour the editable columns.
		/// </summary>
		private Libraries.DataGridView01 DataGridView01 { get; set; }

		/// <summary>
		/// Stores the two shared objects first, because each helper built next receives the same
		/// pair.
		/// </summary>
		public GestionCodeProduit07(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RazStructTables = new LibrariesBdd.RazStructTables();
			this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			this.ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			this.DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Builds the fifteen columns of the history grid once per form;
		/// bTableauHistoDossierConstruit is set at the end, so later loads reuse the existing
		/// columns. Each column is fetched back by its index right after Add, so the order of the
		/// Add calls fixes the indexes used by both transfer methods below. Columns 0 to 6 are
		/// visible and columns 7 to 14 are hidden. Adding, removing or moving a column means
		/// updating every hard-coded cell index in this class.
		/// </summary>
		private void CreeColonnesDatasHistoOneDossier(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
		{
			DataGridViewColumn dataGridViewColumn;
			ConstantsTypes.StruColorGrid structColorGrid = new ConstantsTypes.StruColorGrid();
			if (!strGestProdLoadFormArg.bTableauHistoDossierConstruit)
			{
				// Colours are read from the collaborator settings into a freshly initialised
				// struct before any column is coloured.
				structColorGrid.Initialize();
				this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref structColorGrid, true);
				// Prepares the grid before the first Add, so that the index-based lookups below
				// start at column 0.
				this.DataGridView01.AvantAjoutColonnesOnDataGridView(ref strGestProdLoadFormArg.grdDataGridHistoDossier);
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloNoLigneChdd", "No");
				// Column 0 shows the line number, which is computed from the row position on load.
				// It is read-only because it is never taken from user input.
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[0];
				dataGridViewColumn.Visible = true;
				dataGridViewColumn.ReadOnly = true;
				dataGridViewColumn.Width = 40;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloDateDebutChdd", "Date début");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[1];
				dataGridViewColumn.Visible = true;
				dataGridViewColumn.ReadOnly = false;
				this.DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, structColorGrid.colorZoneEditableSeule, false);
				// The "d" format shows the short date in the current culture, without a time part.
				dataGridViewColumn.DefaultCellStyle.Format = "d";
				dataGridViewColumn.Width = 80;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloDateFinChdd", "Date fin");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[2];
				dataGridViewColumn.Visible = true;
				dataGridViewColumn.ReadOnly = false;
				this.DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, structColorGrid.colorZoneEditableSeule, false);
				dataGridViewColumn.DefaultCellStyle.Format = "d";
				dataGridViewColumn.Width = 80;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireRevientBulletinChdd", "Prix Revient BU");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[3];
				dataGridViewColumn.Visible = true;
				dataGridViewColumn.ReadOnly = false;
				this.DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, structColorGrid.colorZoneEditableSeule, false);
				// Price columns take their display format from the library, so the currency
				// precision setting controls how the four editable prices look.
				dataGridViewColumn.DefaultCellStyle.Format = this.ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
				dataGridViewColumn.Width = 90;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireVenteBulletinChdd", "Prix Vente BU");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[4];
				dataGridViewColumn.Visible = true;
				dataGridViewColumn.ReadOnly = false;
				this.DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, structColorGrid.colorZoneEditableSeule, false);
				dataGridViewColumn.DefaultCellStyle.Format = this.ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
				dataGridViewColumn.Width = 90;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireRevientLigneComptableChdd", "Prix Revient LI");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[5];
				dataGridViewColumn.Visible = true;
				dataGridViewColumn.ReadOnly = false;
				this.DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, structColorGrid.colorZoneEditableSeule, false);
				dataGridViewColumn.DefaultCellStyle.Format = this.ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
				dataGridViewColumn.Width = 90;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireVenteLigneComptableChdd", "Prix Vente LI");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[6];
				dataGridViewColumn.Visible = true;
				dataGridViewColumn.ReadOnly = false;
				this.DataGridView01.SetBackColorToColumnGrid(ref dataGridViewColumn, structColorGrid.colorZoneEditableSeule, false);
				dataGridViewColumn.DefaultCellStyle.Format = this.ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
				dataGridViewColumn.Width = 90;
				// Hidden columns 7 and 8 carry the record's guid and record number, so each row
				// stays tied to the database row it came from.
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloHddGuid", "hddGuid");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[7];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloHddNoEnreg", "hddNoEnreg");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[8];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				// Hidden columns 9 to 14 hold the values as last loaded or saved. They mirror
				// columns 1 to 6 in the same order, so 9 matches 1, 11 matches 3 and 14 matches 6.
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloDateDebutChddOld", "DateDebutChddOld");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[9];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloDateFinChddOld", "DateFinChddOld");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[10];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireRevient01ChddOld", "PrixUnitaireRevient01ChddOld");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[11];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireVente01ChddOld", "PrixUnitaireVente01ChddOld");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[12];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireRevient02ChddOld", "PrixUnitaireRevient02ChddOld");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[13];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				strGestProdLoadFormArg.grdDataGridHistoDossier.Columns.Add("coloPrixUnitaireVente02ChddOld", "PrixUnitaireVente02ChddOld");
				dataGridViewColumn = strGestProdLoadFormArg.grdDataGridHistoDossier.Columns[14];
				dataGridViewColumn.Visible = false;
				dataGridViewColumn.ReadOnly = false;
				strGestProdLoadFormArg.bTableauHistoDossierConstruit = true;
			}
		}

		/// <summary>
		/// Opens the database, makes sure the columns exist, then appends one grid row for each
		/// history record of the current dossier. The rows are ordered by hddDateDebut, so line
		/// numbers follow the start dates. The recordset and the base are closed whether or not any
		/// row was found.
		/// </summary>
		public void ChargerTableauDatasHistoOneDossier(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
		{
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
			this.CreeColonnesDatasHistoOneDossier(ref strGestProdLoadFormArg);
			string szRequeteSql = "Select Hdd01.* ";
			szRequeteSql += " From HistoDataDossier As Hdd01 ";
			szRequeteSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Hdd01.hddNoEnregDos)";
			// Strings.Space(1) adds the single spaces around "Where", keeping the clause separated
			// from the join text above.
			szRequeteSql = string.Concat(szRequeteSql, Strings.Space(1), "Where", Strings.Space(1), "Dos01.dosCodeDossier = ");
			// The dossier code comes from GestionCodeProduit01 and goes through szRenvChaineSQL
			// before it is appended to the query text.
			szRequeteSql += this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg), false);
			szRequeteSql += " Order By hddDateDebut";
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szRequeteSql, strGestProdLoadFormArg.strArg);
			if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
			{
				strGestProdLoadFormArg.rcdRef.MoveFirst();
				bool bFinDonnees = false;
				strGestProdLoadFormArg.lIndiceLigne = 0;
				while (!bFinDonnees)
				{
					if (strGestProdLoadFormArg.rcdRef.EOF)
					{
						bFinDonnees = true;
					}
					else
					{
						// The row is added before the transfer, because the transfer writes into
						// cells at lIndiceLigne, and that row must already exist.
						strGestProdLoadFormArg.grdDataGridHistoDossier.Rows.Add();
						// Reads the current record into the shared struct, where the old values
						// are set equal to the new ones. The next call then writes both the
						// visible and the hidden columns.
						this.TransfertOneEnregRcdOnStruOneLineHistoOneDossier(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineHistoOneDossier);
						this.TransfertStruOneLineHistoOneDossierOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineHistoOneDossier, strGestProdLoadFormArg.lIndiceLigne);
						// MoveNext is followed by the EOF test at the top of the loop, which ends
						// the loop after the last record.
						strGestProdLoadFormArg.rcdRef.MoveNext();
						strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.lIndiceLigne + 1;
					}
				}
			}
			strGestProdLoadFormArg.rcdRef.Close();
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Writes one TEC_FOAC temporary row per grid row, holding the row's position, its two
		/// dates and its line number. GestionCodeProduit02 later checks the periods in that table.
		/// The destination recordset is reopened first and closed at the end. An empty grid gives a
		/// last index of -1, so the loop writes nothing.
		/// </summary>
		private void TransfererDataGridHistoDossierVersTempPeriodeFOAC(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
		{
			this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
			int lDerniereLigne = strGestProdLoadFormArg.grdDataGridHistoDossier.Rows.Count - 1;
			for (int i = 0; i <= lDerniereLigne; i++)
			{
				// lNoEnregTmp is the zero-based grid row index, and it is also stored as
				// tmpNoEnreg. For example, the first row is written with tmpNoEnreg 0 and, after a
				// load, with tmpNoTranche 1.
				strGestProdLoadFormArg.lNoEnregTmp = i;
				this.TransfertOneLineOnStruOneLineHistoOneDossierDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineHistoOneDossier, strGestProdLoadFormArg.lNoEnregTmp);
				this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
				// The user id and the application code tag each temporary row, so that rows can be
				// told apart from those of other users and other screens.
				this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
				this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "TEC_FOAC");
				this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strGestProdLoadFormArg.lNoEnregTmp);
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfDateDebut", strGestProdLoadFormArg.strOneLineHistoOneDossier.vDateDebutChddNew);
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpVpfDateFin", strGestProdLoadFormArg.strOneLineHistoOneDossier.vDateFinChddNew);
				this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strGestProdLoadFormArg.strOneLineHistoOneDossier.vlNoTranche);
				// Each added record is committed here, before the next grid row is read into the
				// shared struct.
				this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
			}
			this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
		}

		/// <summary>
		/// Writes one HDO_SAISIE temporary row per grid row for the current dossier. Each row holds
		/// the edited dates and the four edited prices, which the stored procedure reads when
		/// saving. Only the new values are written; the guid, record number and old values stay in
		/// the grid.
		/// </summary>
		private void TransfererDataGridHistoEntVersTempHistoDossier(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
		{
			this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestThd, strGestProdLoadFormArg.strArg);
			int lDerniereLigne = strGestProdLoadFormArg.grdDataGridHistoDossier.Rows.Count - 1;
			for (int i = 0; i <= lDerniereLigne; i++)
			{
				strGestProdLoadFormArg.lNoEnregTmp = i;
				this.TransfertOneLineOnStruOneLineHistoOneDossierDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineHistoOneDossier, strGestProdLoadFormArg.lNoEnregTmp);
				this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestThd, strGestProdLoadFormArg.strArg);
				this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
				this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdCodeApplication", "HDO_SAISIE");
				this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdNoEnreg", strGestProdLoadFormArg.lNoEnregTmp);
				// The dossier code is computed again for each row from the same form struct, so
				// all rows written in one pass carry the same code.
				this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdCodeDossier", this.ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg));
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdDateDebut", strGestProdLoadFormArg.strOneLineHistoOneDossier.vDateDebutChddNew);
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdDateFin", strGestProdLoadFormArg.strOneLineHistoOneDossier.vDateFinChddNew);
				// The grid columns map to the fields as follows: column 3 to Revient01, 4 to
				// Vente01, 5 to Revient02 and 6 to Vente02, following the order of the columns and
				// of the parsing method.
				this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdPrixUnitaireRevient01", strGestProdLoadFormArg.strOneLineHistoOneDossier.vlfPrixUnitaireRevient01ChddNew);
				this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdPrixUnitaireVente01", strGestProdLoadFormArg.strOneLineHistoOneDossier.vlfPrixUnitaireVente01ChddNew);
				this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdPrixUnitaireRevient02", strGestProdLoadFormArg.strOneLineHistoOneDossier.vlfPrixUnitaireRevient02ChddNew);
				this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestThd.rcdDest, "thdPrixUnitaireVente02", strGestProdLoadFormArg.strOneLineHistoOneDossier.vlfPrixUnitaireVente02ChddNew);
				this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestThd, strGestProdLoadFormArg.strArg);
			}
			this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestThd, strGestProdLoadFormArg.strArg);
		}

		/// <summary>
		/// Runs after a save. For each row it parses the cells, copies the new dates and prices
		/// onto the old ones, and writes the row back. The hidden columns then match the visible
		/// ones, so the next edit is compared against the saved state.
		/// </summary>
		private void SetNewValuesToOldValuesAllLinesDataGridHistoDossier(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
		{
			int lDerniereLigne = strGestProdLoadFormArg.grdDataGridHistoDossier.Rows.Count - 1;
			for (int i = 0; i <= lDerniereLigne; i++)
			{
				strGestProdLoadFormArg.lNoEnregTmp = i;
				this.TransfertOneLineOnStruOneLineHistoOneDossierDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineHistoOneDossier, strGestProdLoadFormArg.lNoEnregTmp);
				this.SetNewValuesToOldValuesOnStruOneLineHistoOneDossier(ref strGestProdLoadFormArg.strOneLineHistoOneDossier);
				this.TransfertStruOneLineHistoOneDossierOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineHistoOneDossier, strGestProdLoadFormArg.lNoEnregTmp);
			}
		}

		/// <summary>
		/// Opens the base and first deletes any existing TEC_FOAC rows and any HDO_SAISIE rows for
		/// this dossier, so earlier attempts cannot mix with the new data. Save copies the grid and
		/// runs the period check (with argument 7). Raz asks for confirmation, with No as the
		/// default button, and writes no temporary rows. Any other value saves nothing. When
		/// bEnregistrer is true, the stored procedure runs, the modified flag is cleared and the
		/// old values are synced. The method returns true on every path.
		/// </summary>
		public bool bEnregistrerDatasPeriodeHistoDossier(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ConstantsTypes.EnumSaveRazDataGrid enumSaveRazDataGridArg)
		{
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
			this.ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "TEC_FOAC");
			this.ClassesDAO.SupprTablesTemp01.SupprTempHistoDossier(strGestProdLoadFormArg.strArg, "HDO_SAISIE", this.ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg));
			string szMessage;
			bool bEnregistrer;
			if (enumSaveRazDataGridArg != ConstantsTypes.EnumSaveRazDataGrid.Save)
			{
				if (enumSaveRazDataGridArg != ConstantsTypes.EnumSaveRazDataGrid.Raz)
				{
					bEnregistrer = false;
				}
				else
				{
					Libraries.Forms01 forms01 = new Libraries.Forms01(this.ArgumentsDAO, this.ClassesDAO);
					szMessage = forms01.szRenvMessRazAllDatasInGridFrm(true);
					bEnregistrer = this.ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);
				}
			}
			else
			{
				// The FOAC copy must come before the check, because the check reads that temporary
				// table. Its result alone decides whether the procedure runs.
				this.TransfererDataGridHistoDossierVersTempPeriodeFOAC(ref strGestProdLoadFormArg);
				bEnregistrer = this.ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(ref strGestProdLoadFormArg, 7);
				// The HDO_SAISIE rows are written even when the check fails; in that case they are
				// not used, because the procedure is skipped.
				this.TransfererDataGridHistoEntVersTempHistoDossier(ref strGestProdLoadFormArg);
			}
			if (bEnregistrer)
			{
				// The procedure receives the user id, the application code and the dossier code,
				// in that order, each passed through szRenvChaineSQL. The last one uses false,
				// unlike the other two.
				szMessage = "EXECUTE procGITransfererThdVersHddSaisie ";
				szMessage += this.ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
				szMessage += this.ClassesDAO.Library.szRenvChaineSQL("HDO_SAISIE", true);
				szMessage += this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.GestionCodeProduit01.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg), false);
				this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szMessage, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
				// The flag is cleared only after the procedure has run, so a save that was refused
				// or declined leaves a pending edit marked as modified.
				strGestProdLoadFormArg.bModifDataGridDataHistoDos = false;
				this.SetNewValuesToOldValuesAllLinesDataGridHistoDossier(ref strGestProdLoadFormArg);
			}
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
			return true;
		}

		/// <summary>
		/// Fills a newly appended row with the four prices from the row above it, so a new period
		/// starts with the previous prices. The dates are not copied. For example, with 3 rows,
		/// count is 2 and columns 3 to 6 of row 1 are copied into row 2. Nothing is copied when the
		/// grid has a single row or none.
		/// </summary>
		public void CopierDatasAfterAddLineOnTableauDataGridViewHistoDossier(ref Libraries.CustomDataGridView dtgArg)
		{
			if (dtgArg.Rows.Count > 1)
			{
				int count = dtgArg.Rows.Count - 1;
				dtgArg[3, count].Value = dtgArg[3, count - 1].Value;
				dtgArg[4, count].Value = dtgArg[4, count - 1].Value;
				dtgArg[5, count].Value = dtgArg[5, count - 1].Value;
				dtgArg[6, count].Value = dtgArg[6, count - 1].Value;
			}
		}

		/// <summary>
		/// Turns the current recordset record into the shared struct. The line number is the row
		/// index plus one, and every field is read through the library's null-handling readers. The
		/// old values are then set equal to the new ones, so a freshly loaded row counts as
		/// unmodified.
		/// </summary>
		private void TransfertOneEnregRcdOnStruOneLineHistoOneDossier(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruOneLineHistoOneDossier strOneLineHistoOneDossierArg)
		{
			strOneLineHistoOneDossierArg.vlNoTranche = strGestProdLoadFormArg.lIndiceLigne + 1;
			strOneLineHistoOneDossierArg.vDateDebutChddNew = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddDateDebut");
			strOneLineHistoOneDossierArg.vDateFinChddNew = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddDateFin");
			strOneLineHistoOneDossierArg.vlNoEnregChdd = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddNoEnreg");
			strOneLineHistoOneDossierArg.vszGuidChdd = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddGuid");
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddNew = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddPrixUnitaireRevient01");
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddNew = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddPrixUnitaireVente01");
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddNew = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddPrixUnitaireRevient02");
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddNew = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "hddPrixUnitaireVente02");
			this.SetNewValuesToOldValuesOnStruOneLineHistoOneDossier(ref strOneLineHistoOneDossierArg);
		}

		/// <summary>
		/// Copies the two dates and the four prices from new to old. The line number, guid and
		/// record number have no old copy and are left alone.
		/// </summary>
		private void SetNewValuesToOldValuesOnStruOneLineHistoOneDossier(ref ConstantsTypes.StruOneLineHistoOneDossier strOneLineHistoOneDossierArg)
		{
			strOneLineHistoOneDossierArg.vDateDebutChddOld = strOneLineHistoOneDossierArg.vDateDebutChddNew;
			strOneLineHistoOneDossierArg.vDateFinChddOld = strOneLineHistoOneDossierArg.vDateFinChddNew;
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddOld = strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddNew;
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddOld = strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddNew;
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddOld = strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddNew;
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddOld = strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddNew;
		}

		/// <summary>
		/// Writes the struct into row lRowIndexArg. Prices become text rounded to the currency's
		/// unit-price decimal count and passed through szNullVide; dates are written as values. The
		/// cell indexes must match the column order built in CreeColonnesDatasHistoOneDossier.
		/// </summary>
		private void TransfertStruOneLineHistoOneDossierOnOneLineDataGrid(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruOneLineHistoOneDossier strOneLineHistoOneDossierArg, int lRowIndexArg)
		{
			strGestProdLoadFormArg.grdDataGridHistoDossier[0, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strOneLineHistoOneDossierArg.vlNoTranche));
			strGestProdLoadFormArg.grdDataGridHistoDossier[1, lRowIndexArg].Value = strOneLineHistoOneDossierArg.vDateDebutChddNew;
			strGestProdLoadFormArg.grdDataGridHistoDossier[2, lRowIndexArg].Value = strOneLineHistoOneDossierArg.vDateFinChddNew;
			strGestProdLoadFormArg.grdDataGridHistoDossier[6, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddNew, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strGestProdLoadFormArg.grdDataGridHistoDossier[5, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddNew, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strGestProdLoadFormArg.grdDataGridHistoDossier[4, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddNew, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strGestProdLoadFormArg.grdDataGridHistoDossier[3, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddNew, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strGestProdLoadFormArg.grdDataGridHistoDossier[7, lRowIndexArg].Value = strOneLineHistoOneDossierArg.vszGuidChdd;
			strGestProdLoadFormArg.grdDataGridHistoDossier[8, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strOneLineHistoOneDossierArg.vlNoEnregChdd));
			strGestProdLoadFormArg.grdDataGridHistoDossier[9, lRowIndexArg].Value = strOneLineHistoOneDossierArg.vDateDebutChddOld;
			strGestProdLoadFormArg.grdDataGridHistoDossier[10, lRowIndexArg].Value = strOneLineHistoOneDossierArg.vDateFinChddOld;
			strGestProdLoadFormArg.grdDataGridHistoDossier[14, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddOld, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strGestProdLoadFormArg.grdDataGridHistoDossier[13, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddOld, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strGestProdLoadFormArg.grdDataGridHistoDossier[12, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddOld, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strGestProdLoadFormArg.grdDataGridHistoDossier[11, lRowIndexArg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddOld, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
		}

		/// <summary>
		/// Reverse of the method above: it reads row lRowIndexArg back into the struct. Numbers are
		/// normalised with vszFormateNombreWithSeparateurDecimalWithObject before conversion,
		/// because price cells hold formatted text. Old and new prices go through the same parsing,
		/// so a row that was loaded and not edited compares as equal.
		/// </summary>
		private void TransfertOneLineOnStruOneLineHistoOneDossierDataGrid(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruOneLineHistoOneDossier strOneLineHistoOneDossierArg, int lRowIndexArg)
		{
			strOneLineHistoOneDossierArg.vlNoTranche = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[0].Value), true);
			strOneLineHistoOneDossierArg.vDateDebutChddNew = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[1].Value);
			strOneLineHistoOneDossierArg.vDateFinChddNew = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[2].Value);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[4].Value), true, true);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[3].Value), true, true);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[6].Value), true, true);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[5].Value), true, true);
			strOneLineHistoOneDossierArg.vszGuidChdd = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[7].Value, true);
			strOneLineHistoOneDossierArg.vlNoEnregChdd = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[8].Value), true);
			strOneLineHistoOneDossierArg.vDateDebutChddOld = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[9].Value);
			strOneLineHistoOneDossierArg.vDateFinChddOld = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[10].Value);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[12].Value), true, true);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[11].Value), true, true);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[13].Value), true, true);
			strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridHistoDossier.Rows[lRowIndexArg].Cells[14].Value), true, true);
		}

		/// <summary>
		/// Reports whether any date or price of the row differs from its hidden copy. Each test is
		/// skipped once a difference has been found. Dates are compared with iCompDateNull, and
		/// prices after passing each side through lfNullZero. The line number, guid and record
		/// number are not compared. For example, changing only the "Prix Vente LI" column makes
		/// Vente02 old and new differ, and the method returns true.
		/// </summary>
		private bool bLigneModifieeForDataHistoOneDossierDataGrid(ref ConstantsTypes.StruOneLineHistoOneDossier strOneLineHistoOneDossierArg)
		{
			bool bLigneModifiee = false;
			if (!bLigneModifiee && this.ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoOneDossierArg.vDateDebutChddOld, strOneLineHistoOneDossierArg.vDateDebutChddNew) != 0)
			{
				bLigneModifiee = true;
			}
			if (!bLigneModifiee && this.ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoOneDossierArg.vDateFinChddOld, strOneLineHistoOneDossierArg.vDateFinChddNew) != 0)
			{
				bLigneModifiee = true;
			}
			if (!bLigneModifiee && this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddOld) != this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient02ChddNew))
			{
				bLigneModifiee = true;
			}
			if (!bLigneModifiee && this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddOld) != this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente01ChddNew))
			{
				bLigneModifiee = true;
			}
			if (!bLigneModifiee && this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddOld) != this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireRevient01ChddNew))
			{
				bLigneModifiee = true;
			}
			if (!bLigneModifiee && this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddOld) != this.ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoOneDossierArg.vlfPrixUnitaireVente02ChddNew))
			{
				bLigneModifiee = true;
			}
			return bLigneModifiee;
		}

		/// <summary>
		/// Handles a cell change by parsing the whole row and raising bModifDataGridDataHistoDos
		/// when that row differs from its hidden copy. The flag is only ever set here, never
		/// cleared, so editing a value and then restoring it leaves the grid marked as modified
		/// until a save clears the flag.
		/// </summary>
		public void dtgViewForDatasHistoOneDossierCellValueChanged01(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
		{
			this.TransfertOneLineOnStruOneLineHistoOneDossierDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineHistoOneDossier, lRowIndexArg);
			if (this.bLigneModifieeForDataHistoOneDossierDataGrid(ref strGestProdLoadFormArg.strOneLineHistoOneDossier))
			{
				strGestProdLoadFormArg.bModifDataGridDataHistoDos = true;
			}
		}
	}
}
