/*
 * Builds and drives the editable grid of SEPA direct-debit due dates, from loading the lines to
 * producing the debit file. Loading goes through TempImportMP100 and TempRIB: invoices are copied
 * there, then read back with one SQL query. Each record becomes one grid row with visible columns
 * and hidden columns that hold original values and keys. Every edit, check, total, save, delete
 * and export works on StruPrlvtSepa.strOneLinePrlvtSepa, filled from one row and written back to
 * it, so the column indices must match in the builder and in both transfer methods. Most database
 * steps open the SQL Server base, run their statements and close it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Forms;

using ADODB;

namespace BillingDAO.PrelvtSEPA
{
	/// <summary>
	/// Holds no grid state of its own: every public method takes the caller's StruPrlvtSepa by
	/// reference, and that structure carries the grid, the labels, the ADO recordset, the current
	/// line and the period and entity filters. The class only adds helper objects built from the
	/// shared ArgumentsDAO and ClassesDAO pair.
	/// </summary>
	public class PrelvtSEPA02
	{
		#region Accesseurs

		/// <summary>
		/// Shared context handed in by the constructor; ClassesDAO is the gateway to every library,
		/// query helper and sibling SEPA class used below, so nothing in this class works before it
		/// is set.
		/// </summary>
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

		private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

		/// <summary>
		/// Grid helper used when the columns are built, both to fill the colour set from the
		/// collaborators table and to colour the editable and right-click columns.
		/// </summary>
		private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

		#endregion

		/// <summary>
		/// Stores the two shared context objects, then creates each helper with that same pair, so
		/// the helpers and this class run against the same arguments and library set.
		/// </summary>
		public PrelvtSEPA02( BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO )
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;

			this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
			this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO,myClassesDAO);
			this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO,myClassesDAO);

			this.DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO,myClassesDAO);
		}

		#region Textes des infobulles des colonnes du tableau 

		/// <summary>
		/// Tooltip texts for the grid columns; "\r\n" splits them over several lines in the tooltip
		/// box. Each one is read once, while CreeColonnesTableauGeneriqueForPrlvtSepa01 sets up its
		/// column.
		/// </summary>
		string szRenvToolTipTextCmdImprimerListeFactures( )
		{
			string szTexteStatic;

			szTexteStatic = "Cliquer sur le bouton pour " + "\r\n";
			szTexteStatic += "imprimer la liste des factures du dossier.";
			return szTexteStatic;
		}

		/// <summary>
		/// Describes hidden-by-default column 15, whose value comes from the SumFaiMontantTotalTTC
		/// subquery in szRenvQryForTableauPrlvtSepaFromTimAndTir: the 12-month window there is
		/// counted back from vDateFinPrlvtFromDbComboMonth and uses the invoice date.
		/// </summary>
		string szRenvToolTipTextSommeAvoirsPrlvt( )
		{
			string szTexteStatic;

			szTexteStatic = "Somme des montants des avoirs " + "\r\n";
			szTexteStatic += "des 12 derniers mois " + "\r\n";
			szTexteStatic += "pour le dossier et l'entité courants." + "\r\n";
			szTexteStatic += "Recherche des avoirs selon la " + "\r\n";
			szTexteStatic += "'date de l'avoir'.";
			return szTexteStatic;
		}

		/// <summary>
		/// Describes column 16, which TransfertOneEnregRcdOnStruOneLinePrlvtSepa fills with the sum
		/// of the SumFacImputationAvoirPrlvt and SumFaeImputationAvoirPrlvt subquery results; the
		/// second of these filters on the instalment due date.
		/// </summary>
		string szRenvToolTipTextSommeImputationsAvoirPrlvt( )
		{
			string szTexteStatic;

			szTexteStatic = "Somme des montants " + "\r\n";
			szTexteStatic += "des imputations d'avoir " + "\r\n";
			szTexteStatic += "des 12 derniers mois " + "\r\n";
			szTexteStatic += "pour le dossier et l'entité courants." + "\r\n";
			szTexteStatic += "Recherche des imputations d'avoir" + "\r\n";
			szTexteStatic += "selon la 'date d'échéance'.";
			return szTexteStatic;
		}

		string szRenvToolTipTextNomDossier( )
		{
			string szTexteStatic;

			szTexteStatic = "Clic droit pour" + "\r\n";
			szTexteStatic += "voir le compte client " + "\r\n";
			szTexteStatic += "du dossier.";
			return szTexteStatic;
		}

		string szRenvToolTipTextNumeroPiece( )
		{
			string szTexteStatic;

			szTexteStatic = "Clic droit pour" + "\r\n";
			szTexteStatic += "visualiser la facture.";
			return szTexteStatic;
		}

		#endregion

		#region Colonnes du tableau 

		/// <summary>
		/// The four item strings are the only values the type column accepts. Other code compares
		/// them as literals: "Ponctuel" and "Suivant (Récurrent)" are the defaults when a record
		/// has no type, and "Premier (Initial)" is the value bAfterModifDbcTypeSEPANew asks for.
		/// Renaming an item means changing those literals too.
		/// </summary>
		System.Windows.Forms.DataGridViewComboBoxColumn objRenvDbComboColumnTypeSEPA( )
		{
			return new System.Windows.Forms.DataGridViewComboBoxColumn { Width = 120, HeaderText = "Type SEPA",
				Name = "coloTypeSEPANew", Items = { "Ponctuel", "Premier (Initial)", "Suivant (Récurrent)", "Dernier (Final)" } };
		}

		/// <summary>
		/// Rebuilds the grid from nothing: it clears rows and columns, then adds 48 columns in a
		/// fixed order, 0 to 47. The origin of the data decides which columns can be edited and
		/// which optional columns are shown. Indices 0 to 16 are what the user sees. Indices 17 to
		/// 47 are hidden and carry keys and the "Old" copies that make change detection and undo
		/// possible. The trailing //n notes give the index each column gets.
		/// </summary>
		void CreeColonnesTableauGeneriqueForPrlvtSepa01( ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg )
		{
			DataGridViewColumn objDataGridViewColumn;

			DataGridViewButtonColumn objDataGridViewButtonColumn = new DataGridViewButtonColumn( );
			DataGridViewCheckBoxColumn objDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn( );

			StruColorGrid strColorGrid = new StruColorGrid( );

			bool bColumnAmendementVisible = false;
			bool bColumnsAvoirDernieresMvtsVisible = false;
			bool bColumnsXlsOnlyForDebugVisible = false;
			bool bColumnsLocked;
			bool bColumnMontantLocked;

			// Only data built from TempImportMP100/TempRIB shows the Excel/debug amounts column.
			// The amendment checkbox and the imputation column are shown only when bNewTimeBudget
			// is also set. For every other origin, all three stay hidden.
			if ( enumPrlvtSepaOrigDataArg == EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir )
			{
				bColumnsXlsOnlyForDebugVisible = true;
				if ( strPrlvtSepaArg.bNewTimeBudget )
				{
					bColumnsAvoirDernieresMvtsVisible = true;
					bColumnAmendementVisible = true;
				}
			}

			// Editing is allowed only for lines rebuilt from the temporary tables. Lines read from
			// a generated file, from history, or from no data at all come out read-only, and so
			// does any origin the switch does not list, through the default branch.
			switch ( enumPrlvtSepaOrigDataArg )
			{
				case EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir:
					bColumnsLocked = false;
					break;

				case EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt:
				case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto:
				case EnumPrlvtSepaOrigData.ciPrlvtSepaNoData:
					bColumnsLocked = true;
					break;

				default:
					bColumnsLocked = true;
					break;
			}

			// The amount column follows the general lock but can also be locked alone. Example:
			// origin ciPrlvtSepaFromTimAndTir gives bColumnsLocked false, but if
			// bColumnMontantNonModifiableInGridEcheancePrlvtSepa is true the date, label and type
			// stay editable while the amount becomes read-only.
			bColumnMontantLocked = bColumnsLocked;
			if ( strPrlvtSepaArg.bColumnMontantNonModifiableInGridEcheancePrlvtSepa )
			{
				bColumnMontantLocked = true;
			}

			// The colour set must be initialised and filled before any SetBackColorToColumnGrid
			// call below, because those calls read colorZoneWithClickDroitSeul and
			// colorZoneEditableSeule from it.
			strColorGrid.Initialize();
			DataGridView01.RensStruColorGridWithTableCollaborateurs( strPrlvtSepaArg.strArg, ref strColorGrid, true );

			// Rows are cleared before columns, and this method runs at the start of every load, so
			// a reload always starts from an empty grid. The row indices that
			// ChargerGridFromTirAnTim counts from 0 depend on that.
			strPrlvtSepaArg.grdDataGridEcheances.Rows.Clear( );
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Clear( );
			strPrlvtSepaArg.grdDataGridEcheances.MultiSelect = false;

			strPrlvtSepaArg.grdDataGridEcheances.AllowUserToAddRows = false;
			strPrlvtSepaArg.grdDataGridEcheances.AllowUserToDeleteRows = false;
			strPrlvtSepaArg.grdDataGridEcheances.AllowUserToOrderColumns = false;
			strPrlvtSepaArg.grdDataGridEcheances.AllowUserToResizeRows = false;

			strPrlvtSepaArg.grdDataGridEcheances.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

			// From here on each column is added and then fetched back by the index it should have.
			// That index is the contract with TransfertOneLineOnStruOneLinePrlvtSepa,
			// TransfertStruOneLinePrlvtSepaOnOneLineDataGrid, the column switches in the event
			// handlers and the lNoZoneInError values. Inserting a column anywhere shifts every
			// later number in all of those places.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNoLigne" , "No" ); //0
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 0 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.Width = 40;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNomDossier" , "Dossier" ); //1
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 1 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			// Column 1 takes the right-click colour and never locks; AppelFenetresChoixPrlvtSepa01
			// opens the client account from this column index.
			DataGridView01.SetBackColorToColumnGrid( ref objDataGridViewColumn, strColorGrid.colorZoneWithClickDroitSeul, false );
			objDataGridViewColumn.Width = 140;
			objDataGridViewColumn.ToolTipText = szRenvToolTipTextNomDossier( );

			// Format "d" shows a short date. The value written into the cell, however, is the
			// string from szRenvoieDatePourExportCoala, and it is read back through
			// vRenvoieDateWithStringWithObject.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloDateEcheanceNew" , "Date échéance" ); //2
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 2 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = bColumnsLocked;
			objDataGridViewColumn.DefaultCellStyle.Format = "d";
			DataGridView01.SetBackColorToColumnGrid( ref objDataGridViewColumn, strColorGrid.colorZoneEditableSeule, bColumnsLocked );
			objDataGridViewColumn.Width = 70;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloBanque" , "Banque" ); //3
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 3 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.Width = 70;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloIBANFormate" , "IBAN" ); //4
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 4 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.Width = 200;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloCodeBIC" , "Code BIC" ); //5
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 5 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.Width = 65;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloLibelleEcheanceNew" , "Libellé échéance" ); //6
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 6 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = bColumnsLocked;
			DataGridView01.SetBackColorToColumnGrid( ref objDataGridViewColumn, strColorGrid.colorZoneEditableSeule, bColumnsLocked );
			objDataGridViewColumn.Width = 180;

			// Format "c" shows currency, and the same lock flag drives both ReadOnly and the
			// colour. A new amount typed here is checked in dtgViewForPrlvtSepaCellValidated01
			// (case 7) and must be above zero, or the old value is put back.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloMontantEcheanceNew" , "Montant échéance" ); //7
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 7 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = bColumnMontantLocked;
			objDataGridViewColumn.DefaultCellStyle.Format = "c";
			objDataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DataGridView01.SetBackColorToColumnGrid( ref objDataGridViewColumn, strColorGrid.colorZoneEditableSeule, bColumnMontantLocked );			
			objDataGridViewColumn.Width = 80;

			// The combo column comes from objRenvDbComboColumnTypeSEPA, so its Name is
			// "coloTypeSEPANew" and this code sets only visibility and lock; it gets no background
			// colour, unlike the other editable columns.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( objRenvDbComboColumnTypeSEPA( ) ); //8
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 8 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = bColumnsLocked;

			// The amendment checkbox is always editable, even when the other columns are locked,
			// but it can be hidden. Whether a tick is allowed is decided later by
			// bTesterColumnChkAmendementNew, from the indicators held in hidden columns 32 and 33.
			objDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn( );
			objDataGridViewCheckBoxColumn.HeaderText = "Amdnt";
			objDataGridViewCheckBoxColumn.Name = "coloChkAmendementNew";
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( objDataGridViewCheckBoxColumn ); //9

			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 9 ];
			objDataGridViewColumn.Visible = bColumnAmendementVisible;
			objDataGridViewColumn.ReadOnly = false;
			DataGridView01.SetBackColorToColumnGrid( ref objDataGridViewColumn, strColorGrid.colorZoneEditableSeule, false );
			objDataGridViewColumn.Width = 40;
			objDataGridViewColumn.ToolTipText = "Amendement";

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNumeroPiece" , "Numéro pièce" ); //10
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 10 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			DataGridView01.SetBackColorToColumnGrid( ref objDataGridViewColumn, strColorGrid.colorZoneWithClickDroitSeul, false );
			objDataGridViewColumn.Width = 90;
			objDataGridViewColumn.ToolTipText = szRenvToolTipTextNumeroPiece( );

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNumeroMandat" , "Numéro mandat" ); //11
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 11 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.Width = 120;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloDateSignatureMandat" , "Signature mandat" ); //12
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 12 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.DefaultCellStyle.Format = "d";
			objDataGridViewColumn.Width = 70;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloMotifPrelevement" , "Motif du prélèvement" ); //13
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 13 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.Width = 400;

			// The button column shows "..." in every cell because UseColumnTextForButtonValue is
			// set. The transfer methods never read or write column 14, so it holds no line data.
			objDataGridViewButtonColumn = new DataGridViewButtonColumn( );
			objDataGridViewButtonColumn.HeaderText = "Impr. liste fact.";
			objDataGridViewButtonColumn.Name = "coloPrlvtImprimerListeFactures";
			objDataGridViewButtonColumn.UseColumnTextForButtonValue = true;
			objDataGridViewButtonColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			DataGridViewButtonColumn dataGridViewButtonColum = objDataGridViewButtonColumn;
			dataGridViewButtonColum.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
			dataGridViewButtonColum.Text = "...";
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( objDataGridViewButtonColumn ); //14

			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 14 ];
			objDataGridViewColumn.Visible = true;
			objDataGridViewColumn.ReadOnly = false;
			objDataGridViewColumn.Width = 40;
			objDataGridViewColumn.ToolTipText = szRenvToolTipTextCmdImprimerListeFactures( );

			// Column 15 uses bColumnsXlsOnlyForDebugVisible and column 16 uses
			// bColumnsAvoirDernieresMvtsVisible, so the imputation sum is shown only with the new
			// time budget flag, while the credit-note sum is shown for every temporary-table load.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloPrlvtAvoirDerniersMois" , "Montant avoirs" ); //15
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 15 ];
			objDataGridViewColumn.Visible = bColumnsXlsOnlyForDebugVisible;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.DefaultCellStyle.Format = "c";
			objDataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			objDataGridViewColumn.Width = 80;
			objDataGridViewColumn.ToolTipText = szRenvToolTipTextSommeAvoirsPrlvt( );

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloPrlvtImputationAvoirDerniersMois" , "Montant Imputation avoirs" ); //16
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 16 ];
			objDataGridViewColumn.Visible = bColumnsAvoirDernieresMvtsVisible;
			objDataGridViewColumn.ReadOnly = true;
			objDataGridViewColumn.DefaultCellStyle.Format = "c";
			objDataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			objDataGridViewColumn.Width = 100;
			objDataGridViewColumn.ToolTipText = szRenvToolTipTextSommeImputationsAvoirPrlvt( );

			// Columns 17 to 47 are always hidden and read-only. They travel with the row so that
			// saving, deleting and amendment handling can find the TempImportMP100 record, the
			// invoice or instalment keys, the SEPA history keys and the amendment data without
			// querying again.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloCodeDossier" , "CodeDossier" ); //17
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 17 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloCodePaysIBAN" , "CodePaysIBAN" ); //18
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 18 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			// Columns 19 to 22 keep the last accepted date, label, amount and type.
			// bLigneModifieeForPrlvtSepaDataGrid compares them with columns 2, 6, 7 and 8, and
			// RemettreOldValuesOnStruOneLinePrlvtSepa copies them back when an edit is refused.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloDateEcheanceOld" , "DateEcheanceOld" ); //19
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 19 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloLibelleEcheanceOld" , "LibelleEcheanceOld" ); //20
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 20 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloMontantEcheanceOld" , "MontantEcheanceOld" ); //21
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 21 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloDbcTypeSEPAOld" , "DbcTypeSEPAOld" ); //22
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 22 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloIBANNonFormate" , "IBANNonFormate" ); //23
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 23 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloReferenceEcheance" , "Référence échéance" ); //24
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 24 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNoEnregFac" , "NoEnregFac" ); //25
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 25 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloRefGuidFac" , "RefGuidFac" ); //26
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 26 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNoEnregFae" , "NoEnregFae" ); //27
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 27 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloRefGuidFae" , "RefGuidFae" ); //28
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 28 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNoEnregTim" , "NoEnregTim" ); //29
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 29 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloEtatFacture" , "EtatFacture" ); //30
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 30 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloDateFacture" , "DateFacture" ); //31
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 31 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloAmdmntInd" , "AmdmntInd" ); //32
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 32 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloAmdmntIndPrvtId" , "AmdmntIndPrvtId" ); //33
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 33 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloFirstSendingForEntite" , "FirstSendingForEntite" ); //34
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 34 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloFirstSendingForCustomer" , "FirstSendingForCustomer" ); //35
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 35 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			// Column 36 holds viFirstSendingForMandat. This class reaches it only by index 36,
			// never by its Name.
			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "colo" , "FirstSendingForMandat" ); //36
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 36 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloOrgnlMndtId" , "OrgnlMndtId" ); //37
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 37 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNameEntiteOld" , "NameEntiteOld" ); //38
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 38 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloIdentifiantCreancierSepaEntiteOld" , "IdentifiantCreancierSepaEntiteOld" ); //39
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 39 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloICSEntiteOldSchmeNmPrtry" , "ICSEntiteOldSchmeNmPrtry" ); //40
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 40 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloIbanNonFormateDossierOld" , "IbanNonFormateDossierOld" ); //41
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 41 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloChgtCodeBICDossier" , "ChgtCodeBICDossier" ); //42
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 42 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloMandatPonctuel" , "MandatPonctuel" ); //43
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 43 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNoEnregPsl" , "NoEnregPsl" ); //44
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 44 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloNoEnregPse" , "NoEnregPse" ); //45
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 45 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloDescrAmendements" , "DescrAmendements" ); //46
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 46 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;

			strPrlvtSepaArg.grdDataGridEcheances.Columns.Add( "coloChkAmendentOld" , "ChkAmendentOld" ); //47
			objDataGridViewColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ 47 ];
			objDataGridViewColumn.Visible = false;
			objDataGridViewColumn.ReadOnly = true;
		}
		#endregion

		#region Transfert des structures pour les factures
		/// <summary>
		/// Copies the period, entity, billing group and dossier choices from the SEPA structure
		/// into the invoice filter structure used by the invoice transfer and by the report filter
		/// description. IBAN testing is always turned on. Only the "not yet sent for debit" flag
		/// comes from the caller: TransfererFacturesVersPrlvtsSepa forwards its argument, and
		/// LancerImprimerExportXlPrvltSepaWithGrid passes false.
		/// </summary>
		void TransfererDatasStruPrlvtSepaToStruFiltrePrcp01( ref StruPrlvtSepa strPrlvtSepaArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, bool bOnlyFacturesNonEnvoyeesPrlvtArg )

		{
			strFiltrePrcp01Arg.strFiltreLiaisonMP100.bTesterIbanMP100 = true;
			strFiltrePrcp01Arg.strFiltreLiaisonMP100.bOnlyFacturesNonEnvoyeesPrlvtFrm = bOnlyFacturesNonEnvoyeesPrlvtArg;

			//Filtre sur l'entité de facturation
			strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm = strPrlvtSepaArg.szCodeEntitePrlvt;

			//Filtre sur le groupe de facturation
			if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.szCodeGroupeFacturationPrlvt) == "" )
			{
				// With no billing group code, the filter mode is set to 1 and the group code field
				// is not touched. With a code, mode 2 is set together with that code. The dossier
				// filter below follows the same 1/2 pattern.
				strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = 1;
			}
			else
			{
				strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = 2;
				strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation = strPrlvtSepaArg.szCodeGroupeFacturationPrlvt;
			}

			//Filtre sur le dossier
			if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.szCodeDossierPrlvt) == "" )
			{
				strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = 1;
			}
			else
			{
				strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = 2;
				strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier = strPrlvtSepaArg.szCodeDossierPrlvt;
			}

			// Both bounds come from the due-date selection range, not from the month combo end
			// date that the query's 12-month subqueries use.
			strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut = strPrlvtSepaArg.vDateDebutPrlvtSelEcheance;
			strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin = strPrlvtSepaArg.vDateFinPrlvtSelEcheance;
		}
		#endregion

		/// <summary>
		/// Full rebuild of the grid from invoices. The steps, in order: load the billing XML
		/// settings, clear the error tables, apply the filters, copy the invoices into
		/// TempImportMP100 through bTransfererFacturesVersTim, reload the grid from those tables,
		/// fill the amendment data, and transfer and report the errors. Each database step opens
		/// and closes its own connection.
		/// </summary>
		void TransfererFacturesVersPrlvtsSepa( ref StruPrlvtSepa strPrlvtSepaArg, bool bOnlyFacturesNonEnvoyeesPrlvtArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg )
		{
			StruImprFactures strImprFactures = new StruImprFactures( ArgumentsDAO, ClassesDAO );
			strImprFactures.Initialize();
			strImprFactures.strArg = strPrlvtSepaArg.strArg;

			// Both the XML settings and the timestamp activation are loaded into strImprFactures
			// before any invoice is transferred, because bTransfererFacturesVersTim gets its
			// processing options from this structure.
			ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures( ref strImprFactures, true, true,
					ImprModeleFactAndMP100.EnumLoadFileXml.Yes );
			strImprFactures.RechActivationHorodatageFactures( true, true );
			
			//Ouvrir la BD SQL Server
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No  );

			//Détruire les données des tables errTableErreur et tmpTableErreurAFormatter
			ClassesDAO.SupprTablesTemp01.SupprTableErreur( strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact );

			//Fermer la BD SQL Server
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strPrlvtSepaArg.strArg.strTbaSql );

			// The filter is written straight into strImprFactures.strFiltrePrcp01, which is why it
			// must come after Initialize and before the transfer call that reads it.
			TransfererDatasStruPrlvtSepaToStruFiltrePrcp01( ref strPrlvtSepaArg, ref strImprFactures.strFiltrePrcp01, bOnlyFacturesNonEnvoyeesPrlvtArg );

			//Renseigner la variable du type de traitement
			strImprFactures.iTypeTraitement = 18;

			//Transférer les factures dans LanvaFen
			ClassesDAO.MP100Factures02.bTransfererFacturesVersTim( ref strImprFactures, true );

			// The main window is hidden before the grid is filled; the grid itself is the caller's
			// control, reached through strPrlvtSepaArg.
			ArgumentsDAO.CacherFenFrmMain01();

			// Reads back what the transfer just wrote, using the same user and application keys as
			// the query's WHERE clause. The amendment step on the next line runs only after this
			// load has filled the grid.
			ChargerGridFromTirAnTim( ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg );

			//Remplir les amendements et imputations avoirs pour les factures choisies
			ClassesDAO.PrelvtSEPA07.LancerRenseignerAmendementSepa( ref strPrlvtSepaArg );

			//Transférer les erreurs dans ErrFact
			TempJournal01 objTempJournal01 = new TempJournal01( ArgumentsDAO, ClassesDAO );
			// Last step, so that errors raised by the transfer, the grid load and the amendment
			// fill all end up in the journal and report.
			objTempJournal01.TransfertErrVersTjoAndAfficheReport( strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, true, true );
		}

		#region Requêtes 
		/// <summary>
		/// Returns the SELECT that feeds the grid: one row per TempImportMP100 record of the
		/// current user and application with a positive debit amount, joined to its TempRIB bank
		/// data. Three correlated subqueries add 12-month sums, each matched to the row through the
		/// entity and dossier code of that row. Example: with a month combo end date in March, the
		/// window runs from the date 12 months earlier (as given by vRemoveMonthDate) to that end
		/// date, inclusive.
		/// </summary>
		string szRenvQryForTableauPrlvtSepaFromTimAndTir( ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg )
		{
			string szCritereTableEntite;

			string szQuery2, szQuery;

			// Shared tail of the three subqueries. It ties each invoice to the outer
			// TempImportMP100 row by billing entity, through the group, and by dossier code, so
			// every sum is per dossier and entity, not for the whole table.
			szCritereTableEntite = "Inner Join viewGroupes01 As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";
			szCritereTableEntite += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";
			szCritereTableEntite += "Where Grp01.grpCodeEntite = Tim01.timCodeEntiteFacturation ";
			szCritereTableEntite += "And Dos01.dosCodeDossier = Tim01.timCodeDossier ";
			
			// The first subquery sums invoice print totals, SumFaiMontantTotalTTC, within the
			// window; it is read into vlfMontantAvoirsDossier and shown in column 15.
			szQuery = "Select Tim01.*, Tir01.* ";
			szQuery += ", (Select Sum(Fai01.faiMontantTotalTTC) From FactureImpr As Fai01 ";
			szQuery += "Inner Join Factures As Fac01 On (Fac01.facNoEnreg = Fai01.faiNoEnregFac) ";
			szQuery += szCritereTableEntite;
			szQuery += "And Fac01.facDate >= ";
			szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( ClassesDAO.CopyLibrary.vRemoveMonthDate(  strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth , 12, true ), false );
			szQuery += " And Fac01.facDate <= ";
			szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth, false );
			// Only negative totals are added, so this sum holds credit notes only; a NULL total
			// counts as 0 and therefore never qualifies.
			szQuery += "And IsNull(Fai01.faiMontantTotalTTC, 0) < 0) As SumFaiMontantTotalTTC";
			szQuery += ", (Select Sum(Fac01.facImputationAvoirPrlvt) From Factures As Fac01 ";
			szQuery += szCritereTableEntite;
			szQuery += "And Fac01.facDate >= ";
			szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( ClassesDAO.CopyLibrary.vRemoveMonthDate( strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth, 12, true ), false );
			szQuery += " And Fac01.facDate <= ";
			szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth, false );
			szQuery += ") As SumFacImputationAvoirPrlvt ";

			// The instalment subquery filters on faeDateEcheance, while the invoice-level one
			// filters on facDate. Its result is added to SumFacImputationAvoirPrlvt when a record
			// is loaded.
			szQuery += ", (Select Sum(Fae01.faeImputationAvoirPrlvt) From FactureEcheancier As Fae01 ";
			szQuery += "Inner Join Factures As Fac01 On (Fac01.facNoEnreg = Fae01.faeNoEnregFac) ";
			szQuery += szCritereTableEntite;
			szQuery += "And Fae01.faeDateEcheance >= ";
			szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( ClassesDAO.CopyLibrary.vRemoveMonthDate( strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth, 12, true ), false );
			szQuery += " And Fae01.faeDateEcheance <= ";
			szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth, false );
			szQuery += ") As SumFaeImputationAvoirPrlvt ";

			// A LEFT JOIN, so a TempImportMP100 row with no TempRIB row still loads, with its bank
			// and mandate fields NULL. bTesterDatasPrlvtSepa then refuses such a line for its
			// missing IBAN or mandate.
			szQuery += " From TempImportMP100 As Tim01";
			szQuery += " Left Join TempRIB As Tir01";
			szQuery += " On (Tim01.timNoPoste = Tir01.tirNoPoste";
			szQuery += " And Tim01.timNoEnreg = Tir01.tirNoEnreg";
			szQuery += " And Tim01.timCodeApplication = Tir01.tirCodeApplication)";
			szQuery += " Where Tim01.timNoPoste = ";
			szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false );
			szQuery += " And Tim01.timCodeApplication = ";
			szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.vszCodeApplicationForTim, false );
			// Zero, negative and NULL debit amounts are kept out of the grid altogether.
			szQuery += " And IsNull(Tim01.timMontantDebit, 0) > 0 ";

			// The due-date range is applied only for ciPrlvtSepaFromTimAndTir. Lines coming from a
			// file or from history load whatever those tables hold for the user, and
			// ciPrlvtSepaPrlvtEnCours and ciPrlvtSepaNoData fall through the default branch with
			// no date filter.
			switch ( enumPrlvtSepaOrigDataArg )
			{
				case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto:
				case EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt:

					break;

				default:
					if ( enumPrlvtSepaOrigDataArg == EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir )
					{
						szQuery += " And Tim01.timDateEcheance >= ";
						szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( strPrlvtSepaArg.vDateDebutPrlvtSelEcheance, false );
						szQuery += " And Tim01.timDateEcheance <= ";
						szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( strPrlvtSepaArg.vDateFinPrlvtSelEcheance, false );
					}
					break;
			}

			// The sort order fixes the row order and therefore the No numbering: by due date, then
			// dossier label, dossier code and document number.
			szQuery2 = szQuery + "Order By Tim01.timDateEcheance, Tim01.timLibelleDossier, ";
			szQuery2 += "Tim01.timCodeDossier, Tim01.timNumeroPiece";
			
			return szQuery2;
		}
		#endregion
		
		#region Méthodes booléennes de test

		/// <summary>
		/// True as soon as any of the five editable values differs from its stored "Old" copy;
		/// later comparisons are skipped once one difference is found. NULL and empty strings
		/// compare equal through szNullVide, and a NULL amount equals 0 through lfNullZero, so
		/// clearing an empty cell does not count as a change.
		/// </summary>
		bool bLigneModifieeForPrlvtSepaDataGrid( ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg )
		{
			bool bResult = false;

			if ( ! bResult )
			{
				if ( ClassesDAO.CopyLibrary.iCompDate( strOneLinePrlvtSepaArg.vDateEcheanceNew, strOneLinePrlvtSepaArg.vDateEcheanceOld ) != 0 )
				{
					bResult = true;
				}
			}

			if ( ! bResult )
			{
				if ( ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszLibelleEcheanceNew) != ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszLibelleEcheanceOld) )
				{
					bResult = true;
				}
			}

			if ( ! bResult )
			{
				if ( ClassesDAO.CopyLibrary.lfNullZero( strOneLinePrlvtSepaArg.vlfMontantEcheanceNew) != ClassesDAO.CopyLibrary.lfNullZero( strOneLinePrlvtSepaArg.vlfMontantEcheanceOld) )
				{
					bResult = true;
				}
			}

			if ( ! bResult )
			{
				if ( ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszDbcTypeSEPANew) != ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszDbcTypeSEPAOld) )
				{
					bResult = true;
				}
			}

			if ( ! bResult )
			{
				if ( ClassesDAO.Library.bNullBoolean( strOneLinePrlvtSepaArg.bChkAmendementNew) !=
						ClassesDAO.Library.bNullBoolean( strOneLinePrlvtSepaArg.bChkAmendementOld) )
				{
					bResult = true;
				}
			}

			return bResult;
		}

		/// <summary>
		/// Prefix for every validation message; a NULL line number prints as 0. Example: the third
		/// row gives "Erreur sur la ligne 3" followed by a line break.
		/// </summary>
		string szRenvDebErrOneLinePrlvtSepa( ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg )
		{
			return "Erreur sur la ligne " + Convert.ToString( ClassesDAO.CopyLibrary.lNullZero( strOneLinePrlvtSepaArg.vlNoLigne ) ) + "\r\n";
		}

		/// <summary>
		/// The line counts as amended when either indicator, viAmdmntInd or viAmdmntIndPrvtId,
		/// converts to true. Both false or NULL mean there is no amendment.
		/// </summary>
		public bool bPrlvtSepaOneLineEcheanceWithAmendement( ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg )
		{
			if ( ! ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( strOneLinePrlvtSepaArg.viAmdmntInd ) &&
					! ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( strOneLinePrlvtSepaArg.viAmdmntIndPrvtId ) )
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Refuses a ticked amendment box on a line without an amendment. It shows the message,
		/// sets the struct's tick back to false and records zone 9, the checkbox column. Only the
		/// struct is changed: the grid cell is fixed only when a caller writes the struct back.
		/// </summary>
		bool bTesterColumnChkAmendementNew( ref StruPrlvtSepa strPrlvtSepaArg, ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg, bool bDialogMessArg )
		{
			bool bResult = true;
			string szChaineErreurs = szRenvDebErrOneLinePrlvtSepa( ref strOneLinePrlvtSepaArg );

			if ( ! bPrlvtSepaOneLineEcheanceWithAmendement( ref strOneLinePrlvtSepaArg ) && ClassesDAO.Library.bNullBoolean( strOneLinePrlvtSepaArg.bChkAmendementNew) )
			{
				szChaineErreurs = szChaineErreurs + "La colonne " + ClassesDAO.Library.szEntourerChaineWithApostrophes( "Amdnt" );
				szChaineErreurs = szChaineErreurs + "ne peut être cochée : l'échéance n'a pas d'amendement.";

				ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

				bResult = false;
				strOneLinePrlvtSepaArg.bChkAmendementNew = false;
				strPrlvtSepaArg.lNoZoneInError = 9;
			}

			return bResult;
		}

		/// <summary>
		/// Checks one line in a fixed order and stops at the first failure, so only one message is
		/// shown. lNoZoneInError is set to the index of the column at fault: 2 for the due date, 7
		/// for the amount, 6 for the label and 8 for the type. The IBAN, mandate and signature
		/// checks also set 8. Example: a line with a label but an amount of 0 stops at the amount
		/// check with zone 7.
		/// </summary>
		bool bTesterDatasPrlvtSepa( ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg, ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg, bool bDialogMessArg )
		{
			bool bResult = true;
			string szChaineErreurs = szRenvDebErrOneLinePrlvtSepa( ref strOneLinePrlvtSepaArg );

			if ( bResult )
			{
				if ( ClassesDAO.CopyLibrary.bTesteIsNull( strOneLinePrlvtSepaArg.vDateEcheanceNew ) )
				{
					szChaineErreurs = szChaineErreurs + "Date d'échéance non précisée.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 2;
				}
			}

			if ( bResult )
			{
				// Only an exact zero (or NULL) is refused here. Negative amounts pass this check;
				// the cell editor rejects values at or below zero.
				if ( ClassesDAO.CopyLibrary.lfNullZero( strOneLinePrlvtSepaArg.vlfMontantEcheanceNew) == 0 )
				{
					szChaineErreurs = szChaineErreurs + "Montant d'échéance nul.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 7;
				}
			}

			if ( bResult )
			{
				if ( ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszLibelleEcheanceNew ) == "" )
				{
					szChaineErreurs = szChaineErreurs + "Libellé d'échéance non saisi.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 6;
				}
			}

			if ( bResult )
			{
				if ( ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszDbcTypeSEPANew ) == "" )
				{
					szChaineErreurs = szChaineErreurs + "Type SEPA non précisé.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 8;
				}
			}

			if ( bResult )
			{
				if ( ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszIBANNonFormate) == "" )
				{
					szChaineErreurs = szChaineErreurs + "IBAN non précisé.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 8;
				}
			}

			if ( bResult )
			{
				if ( ClassesDAO.CopyLibrary.szNullVide( strOneLinePrlvtSepaArg.vszNumeroMandatSEPA) == "" )
				{
					szChaineErreurs = szChaineErreurs + "Numéro mandat SEPA (RUM) non précisé.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 8;
				}
			}

			if ( bResult )
			{
				if ( ClassesDAO.CopyLibrary.bTesteIsNull( strOneLinePrlvtSepaArg.vDateSignatureSEPA ) )
				{
					szChaineErreurs = szChaineErreurs + "Date de signature du mandat SEPA non précisée.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 8;
				}
			}

			if ( bResult )
			{
				// Uses iCompDate on the signature date and the due date; a negative result refuses
				// the line with the message about the signature date coming after the due date,
				// and zone 2 points back to the due date.
				if ( ClassesDAO.CopyLibrary.iCompDate( strOneLinePrlvtSepaArg.vDateSignatureSEPA, strOneLinePrlvtSepaArg.vDateEcheanceNew ) < 0 )
				{
					szChaineErreurs = szChaineErreurs + "La date de signature du mandat SEPA ";
					szChaineErreurs = szChaineErreurs + "est postérieure à la date d'échéance.";

					ClassesDAO.CopyLibrary.DialogMess( bDialogMessArg, szChaineErreurs, "Sage Gestion Cabinet Experts" );

					bResult = false;
					strPrlvtSepaArg.lNoZoneInError = 2;
				}
			}

			// The amendment check is the last step, reached only when every field check has
			// passed.
			if ( bResult )
			{
				bResult = bTesterColumnChkAmendementNew( ref strPrlvtSepaArg, ref strOneLinePrlvtSepaArg, bDialogMessArg );
			}

			return bResult;
		}
		#endregion

		#region Méthodes appelées par des boutons ou événements
		/// <summary>
		/// Shows the invoice behind the current line. It does nothing when vlNoEnregFac is NULL or
		/// 0, so lines with no invoice record cannot open a report. Both the invoice and its
		/// instalment schedule are asked for.
		/// </summary>
		void AffVoirFacturePrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
		{
			StruEtatListeFacture strEtatListeFacture;

			if ( ClassesDAO.CopyLibrary.lNullZero( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac ) != 0 )
			{
				strEtatListeFacture = new StruEtatListeFacture( ArgumentsDAO, ClassesDAO );
				strEtatListeFacture.Initialize();
				strEtatListeFacture.strArg = strPrlvtSepaArg.strArg;
				strEtatListeFacture.vlNoEnregFac = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac;
				strEtatListeFacture.bImprimerFactureFrm = true;
				strEtatListeFacture.bImprimerEcheancierFrm = true;

				ClassesDAO.ListeFactures01.LancerEtatListeFacturesWithStruEtatListeFacture( ref strEtatListeFacture );
			}
		}

		/// <summary>
		/// Mouse entry point: it first loads the clicked row into strOneLinePrlvtSepa, then acts on
		/// the column index. Column 1 opens the client account, using the entity, the row's dossier
		/// code and the month combo end date. Column 10 opens the invoice. Any other column only
		/// reloads the struct.
		/// </summary>
		public void AppelFenetresChoixPrlvtSepa01( ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e )
{
	TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, lRowIndexArg );

	switch ( iColumnIndexArg )
	{
		case 1:
			//Appel du filtre de compte client
			ClassesDAO.BudgetsActivites03.LancerOuvrirVoirCompteClientWithArgs( ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.szCodeEntitePrlvt, strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier, strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth );
			break;

		case 10:
			AffVoirFacturePrlvtSepa( ref strPrlvtSepaArg );
			break;

	}
}

/// <summary>
/// Checks a newly chosen SEPA sequence type against the line's mandate. An empty choice is refused
/// without a message. A non-"Ponctuel" type on a one-off mandate, a first use of the mandate that
/// is not "Premier (Initial)", or a vszChgtCodeBICDossier equal to "SMNDA" each ask for
/// confirmation. Any refusal puts back all four old values and rewrites the row.
/// </summary>
bool bAfterModifDbcTypeSEPANew( ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg, int iColumnIndexArg )
		{
			const string ciOUIRecurrent = "Premier (Initial)";
		bool bResult = true;
		string szChaineInvit, szChaine;

		szChaineInvit = "Confirmez-vous le choix '";
		szChaineInvit += strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew;
		szChaineInvit += "' pour la séquence de l'échéance ?";

		if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew) == "" )
		{
			bResult = false;
		}
		else
		{
			// Only this first warning depends on bMandatPonctuel, which comes from
			// tirMandatSepaPonctuel when the line is loaded.
			if ( strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew != "Ponctuel" && strPrlvtSepaArg.strOneLinePrlvtSepa.bMandatPonctuel )
			{
				szChaine = "Dans les informations bancaires du dossier, le mandat de\r\n";
				szChaine += "prélèvement SEPA a une séquence ponctuelle.\r\n";
				szChaine += szChaineInvit;

				if ( ! ClassesDAO.Library.bDialogMess( true, szChaine, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes ) )
				{
					bResult = false;
				}
			}
		}

		if ( bResult )
		{
			// Reached only if the type was not refused above. The first-use flag comes from hidden
			// column 36; a NULL flag converts to false and asks nothing.
			if ( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat ) &&
					strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew != ciOUIRecurrent )
			{
				szChaine = "C'est la première utilisation du mandat de prélèvement\r\n";
				szChaine += "SEPA et l'échéance doit avoir une séquence de type '";
				szChaine += ciOUIRecurrent + "'.\r\n";
				szChaine += szChaineInvit;

				if ( ! ClassesDAO.Library.bDialogMess( true, szChaine, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes ) )
				{
					bResult = false;
				}
			}

			// Compares the raw string with no null handling: a NULL vszChgtCodeBICDossier, which
			// TransfertOneEnregRcdOnStruOneLinePrlvtSepa stores at load time, simply fails the
			// comparison.
			if ( bResult && strPrlvtSepaArg.strOneLinePrlvtSepa.vszChgtCodeBICDossier == "SMNDA" )
			{
				szChaine = "Le dossier a changé de banque (code BIC différent).\r\n";
				szChaine += "Le prélèvement SEPA doit donc être défini comme '";
				szChaine += ciOUIRecurrent + "'.\r\n";
				szChaine += szChaineInvit;

				if ( ! ClassesDAO.Library.bDialogMess( true, szChaine, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes ) )
				{
					bResult = false;
				}
			}
		}

		// The undo goes through the whole struct and then the whole row, so the date, label and
		// amount are also reset to their Old values, not only the type cell.
		if ( ! bResult )
		{
			RemettreOldValuesOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg.strOneLinePrlvtSepa );
			TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref strPrlvtSepaArg, lRowIndexArg );
		}

		return bResult;
	}


/// <summary>
/// Gives the amendment cell of one row its own tooltip: the column tooltip, a blank line, then
/// vszDescrAmendements from hidden column 46. Rows without an amendment get back the plain column
/// text, which removes any description left from before.
/// </summary>
public void SetToolTipTextColPrlvtSepaChkAmendementNew( ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg, int iColumnIndexArg )
{
	string szMessToolTipTextColumn;
	string szMessLineInformation;

	TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, lRowIndexArg );

	if ( bPrlvtSepaOneLineEcheanceWithAmendement( ref strPrlvtSepaArg.strOneLinePrlvtSepa ) )
	{
		szMessToolTipTextColumn = strPrlvtSepaArg.grdDataGridEcheances.Columns[ iColumnIndexArg ].ToolTipText;
		szMessLineInformation = strPrlvtSepaArg.strOneLinePrlvtSepa.vszDescrAmendements;
		szMessLineInformation = szMessToolTipTextColumn + "\r\n\r\n" + szMessLineInformation;

		strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ iColumnIndexArg ].ToolTipText = szMessLineInformation;
	}
	else
	{
		strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ iColumnIndexArg ].ToolTipText =
				strPrlvtSepaArg.grdDataGridEcheances.Columns[ iColumnIndexArg ].ToolTipText;
	}
}

/// <summary>
/// Warns, once, when another row of the same dossier is still in the grid after an amendment was
/// unticked. It keeps the edited line in objWork1_StruOneLinePrlvtSepa, then reloads
/// strOneLinePrlvtSepa for every row to compare. Rows match on equal dossier code and a different
/// No, so the edited row never matches itself. The method ends by reloading the edited row, because
/// the scan left strOneLinePrlvtSepa on the last row.
/// </summary>
void RechEcheancesMemeDossierInGridPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg )
{
	var objWork1_StruOneLinePrlvtSepa = new StruOneLinePrlvtSepa( );
	
	bool bEcheancesMemeDossier;

	objWork1_StruOneLinePrlvtSepa.Initialize();
	objWork1_StruOneLinePrlvtSepa = strPrlvtSepaArg.strOneLinePrlvtSepa;

	bEcheancesMemeDossier = false;

	// lNoEnregLigne is also overwritten by this scan, ending at the last row index; callers must
	// not expect it to keep an earlier value.
	for ( int lI = 0; lI < strPrlvtSepaArg.grdDataGridEcheances.Rows.Count; lI++ )
	{
		strPrlvtSepaArg.lNoEnregLigne = lI;

		TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne );

		if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier) ==
				ClassesDAO.CopyLibrary.szNullVide( objWork1_StruOneLinePrlvtSepa.vszCodeDossier) &&
				ClassesDAO.CopyLibrary.lNullZero( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne) !=
				ClassesDAO.CopyLibrary.lNullZero( objWork1_StruOneLinePrlvtSepa.vlNoLigne) )
		{
			bEcheancesMemeDossier = true;
		}
	}

	if ( bEcheancesMemeDossier )
	{
		var szMessInvit = "Attention, vous avez annulé l'amendement de cette échéance. ";

		szMessInvit = szMessInvit + "Ce dossier " + ClassesDAO.Library.szEntourerChaineWithParentheses( objWork1_StruOneLinePrlvtSepa.vszNomDossier );
		szMessInvit += " a au moins une autre échéance dans ce tableau : ll est";
		szMessInvit += " conseillé d'annuler les amendements sur toutes ses échéances.";

		ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
	}

	TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, lRowIndexArg );
}

		/// <summary>
		/// Handles a cell that has just been validated. Nothing happens unless
		/// bLigneModifieeForPrlvtSepaDataGrid finds a difference from the Old columns. A bad value
		/// in the date, label or amount cell puts the Old values back. An accepted value is copied
		/// into the Old columns, written to the row, and the totals are recounted. Columns not
		/// listed in the switch change nothing.
		/// </summary>
		public void dtgViewForPrlvtSepaCellValidated01( ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg, int iColumnIndexArg )
{
	bool bAfterOk = false;
	bool bLigneModifiee = true;

	TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, lRowIndexArg );

	if ( ! bLigneModifieeForPrlvtSepaDataGrid( ref strPrlvtSepaArg.strOneLinePrlvtSepa ) )
	{
		bLigneModifiee = false;
	}

	if ( bLigneModifiee )
	{
		switch ( iColumnIndexArg )
		{
			// An emptied or unreadable date is undone rather than reported, so the row never keeps
			// a NULL due date.
			case 2:
				//'Date d'échéance
				if ( ClassesDAO.CopyLibrary.bTesteIsNull( strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew ) )
				{
					RemettreOldValuesOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg.strOneLinePrlvtSepa );
					TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref strPrlvtSepaArg, lRowIndexArg );
				}
				else
				{
					bAfterOk = true;
				}
				break;

			case 6:
				//'Libellé
				if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew) == "" )
				{
					RemettreOldValuesOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg.strOneLinePrlvtSepa );
					TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref strPrlvtSepaArg, lRowIndexArg );
				}
				else
				{
					// The label is cut to its first 35 characters before being accepted. Example:
					// a 50-character label is saved as its first 35, and the grid shows the
					// shortened text once the row is rewritten.
					strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew = Strings.Mid(
							strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew, 1, 35);

					bAfterOk = true;
				}
				break;

			case 7:
				//'Montant
				if ( ClassesDAO.CopyLibrary.lfNullZero( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew ) <= 0 )
				{
					RemettreOldValuesOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg.strOneLinePrlvtSepa );
					TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref strPrlvtSepaArg, lRowIndexArg );
				}
				else
				{
					bAfterOk = true;
				}
				break;

			case 8:
				//'Type SEPA
				bAfterOk = bAfterModifDbcTypeSEPANew( ref strPrlvtSepaArg, lRowIndexArg, iColumnIndexArg );
				break;

			// The checkbox edit is always accepted. If the line has no amendment,
			// bTesterColumnChkAmendementNew clears the tick in the struct and the rewrite below
			// carries that to the cell. On an amended line, unticking also triggers the
			// same-dossier warning.
			case 9:
				//'Amendement
				bAfterOk = true;

				bTesterColumnChkAmendementNew( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, true );

				if ( bPrlvtSepaOneLineEcheanceWithAmendement( ref strPrlvtSepaArg.strOneLinePrlvtSepa ) )
				{
					if ( ! ClassesDAO.Library.bNullBoolean( strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew) )
					{
						RechEcheancesMemeDossierInGridPrlvtSepa( ref strPrlvtSepaArg, lRowIndexArg );
					}
				}

				break;
		}

		if ( bAfterOk )
		{
			// Order matters: Old is updated before the row is written, so the next validation
			// compares against the value just accepted, and the total is recounted from the
			// rewritten cells.
			SetNewValuesToOldValuesOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg.strOneLinePrlvtSepa );
			TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref strPrlvtSepaArg, lRowIndexArg );
			CalcAndAffMontantTotalInGridPrlvtSepa( ref strPrlvtSepaArg );
		}
	}
}
#endregion

#region Remettre, mettre à jour et Transférer les données d'une ligne du dataGrid
/// <summary>
/// Undoes only the four editable values (date, label, amount, SEPA type); the amendment tick and
/// every other field keep their current state.
/// </summary>
void RemettreOldValuesOnStruOneLinePrlvtSepa( ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg )
{
	strOneLinePrlvtSepaArg.vDateEcheanceNew = strOneLinePrlvtSepaArg.vDateEcheanceOld;
	strOneLinePrlvtSepaArg.vszLibelleEcheanceNew = strOneLinePrlvtSepaArg.vszLibelleEcheanceOld;
	strOneLinePrlvtSepaArg.vlfMontantEcheanceNew = strOneLinePrlvtSepaArg.vlfMontantEcheanceOld;
	strOneLinePrlvtSepaArg.vszDbcTypeSEPANew = strOneLinePrlvtSepaArg.vszDbcTypeSEPAOld;
}

/// <summary>
/// Commits the same four values by copying them into their Old fields; bChkAmendementOld is not
/// part of this pair and keeps the value read from column 47.
/// </summary>
public void SetNewValuesToOldValuesOnStruOneLinePrlvtSepa( ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg )
{
	strOneLinePrlvtSepaArg.vDateEcheanceOld = strOneLinePrlvtSepaArg.vDateEcheanceNew;
	strOneLinePrlvtSepaArg.vszLibelleEcheanceOld = strOneLinePrlvtSepaArg.vszLibelleEcheanceNew;
	strOneLinePrlvtSepaArg.vlfMontantEcheanceOld = strOneLinePrlvtSepaArg.vlfMontantEcheanceNew;
	strOneLinePrlvtSepaArg.vszDbcTypeSEPAOld = strOneLinePrlvtSepaArg.vszDbcTypeSEPANew;
}

/// <summary>
/// Turns the current rcdTim record into strOneLinePrlvtSepa, filling in defaults. A missing type
/// becomes "Ponctuel" for a one-off mandate, otherwise "Suivant (Récurrent)". A missing label is
/// built from the document number and the entity's names. A missing motif is made from the invoice
/// date, the number and tirLfaLibelle. Every New value also goes into its Old field, so a freshly
/// loaded line counts as unchanged. The amendment and first-sending fields start as NULL.
/// </summary>
void TransfertOneEnregRcdOnStruOneLinePrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	string zszLibelle, zszTypeSEPANew, zszNumeroPiece, zszChgtCodeBICDossier, zszEtatFacture, zszMotifPrlvt;
	int? zlNoEnregFac;
	bool zMandatPonctuel;

	DateTime? zDate, zDateFacture;

	zszLibelle = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timLibelleEcheanceNew") );
	zszChgtCodeBICDossier = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirLfaLibelle") );
	zszTypeSEPANew = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timTypeSEPANew") );
	zszNumeroPiece = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timNumeroPiece") );
	zlNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timNoEnregFac" );
	zMandatPonctuel = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( ClassesDAO.LibraryBdd.vlNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirMandatSepaPonctuel") );
	zDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timDateEcheance");
	zszMotifPrlvt = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirMotifPrelevementSepa") );
	zszEtatFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timEtatFacture" );
	zDateFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timFacDateFacture" );

	if ( ClassesDAO.CopyLibrary.szNullVide( zszTypeSEPANew) == "" )
	{
		if ( zMandatPonctuel )
		{
			zszTypeSEPANew = "Ponctuel";
		}
		else
		{
			zszTypeSEPANew = "Suivant (Récurrent)";
		}
	}

	// The invoice state "H" gets a fixed label and a document number made from the invoice record
	// number. Example: record 1234 gives "PHF (1234)", and a NULL record gives "PHF (0)".
	// Otherwise the document number itself is used as the label.
	if ( ClassesDAO.CopyLibrary.szNullVide( zszLibelle) == "" )
	{
		if ( ClassesDAO.CopyLibrary.szNullVide( zszEtatFacture) == "H" )
		{
			zszLibelle = "Prélèvements";
			zszNumeroPiece = "PHF" + Strings.Space( 1 ) + "(" + Convert.ToString( ClassesDAO.CopyLibrary.lNullZero( zlNoEnregFac ) ) + ")";
		}
		else
		{
			zszLibelle = zszNumeroPiece;
		}

		// The " - " part comes from strDosEntite, the current entity structure, not from the
		// dossier of the line, so every built label in one load ends with the same text.
		zszLibelle = zszLibelle + " - " + ClassesDAO.Library.szRenvChaineWith3Chaines(
				ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strDosEntite.vszDosRaisonSociale ),
				ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strDosEntite.vszDosNomDossier ),
				ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strDosEntite.vszDosCodeDossier ) );
	}

	if ( ClassesDAO.CopyLibrary.szNullVide( zszMotifPrlvt ) == "" )
	{
		zszMotifPrlvt = ClassesDAO.Library.szRenvoieDatePourExportCoala( zDateFacture ) + Strings.Space( 1 ) + "-" +
				Strings.Space( 1 ) + zszNumeroPiece + Strings.Space( 1 ) + "-" + Strings.Space( 1 ) + zszChgtCodeBICDossier;
	}

	// No is lIndiceLigne + 1: ChargerGridFromTirAnTim counts rows from 0, so the first record is
	// shown as 1.
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne = strPrlvtSepaArg.lIndiceLigne + 1;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timLibelleDossier");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew = zDate;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomBanque = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirNomBanqueDossier");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANFormate = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirIBANDossierFormate");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeBIC = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirCodeBICDossier");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew = zszLibelle;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timMontantDebit");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew = zszTypeSEPANew;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroPiece = zszNumeroPiece;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirNumeroMandatSEPA");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA = ClassesDAO.LibraryBdd.vDateNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirDateSignatureSEPA");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszReferenceEcheance = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timReferenceEcheanceSepa");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timCodeDossier");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodePaysIBAN = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirCodePaysIBANDossier");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceOld = zDate;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceOld = zszLibelle;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceOld = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timMontantDebit");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPAOld = strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANNonFormate = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirIBANDossierNonFormate");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszMotifPrelevementPrlvt = zszMotifPrlvt;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantAvoirsDossier = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strPrlvtSepaArg.rcdTim, "SumFaiMontantTotalTTC");
	// The two imputation sums are added together with NULL treated as 0. Example: 30.00 from
	// invoices and NULL from instalments gives 30.00.
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantImputationsAvoirDossier = ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strPrlvtSepaArg.rcdTim, "SumFacImputationAvoirPrlvt" ) ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strPrlvtSepaArg.rcdTim, "SumFaeImputationAvoirPrlvt" ) );
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac = zlNoEnregFac;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timFacGuid");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timNoEnregFae");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFae = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timFaeGuid");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregTim = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strPrlvtSepaArg.rcdTim, "timNoEnreg");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregPsl = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirNoEnregPsl");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregPse = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strPrlvtSepaArg.rcdTim, "tirNoEnregPse");
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszEtatFacture = zszEtatFacture;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vDateFacture = zDateFacture;
	// These fields are NULL at this point; the amendment data is filled later by
	// PrelvtSEPA07.LancerRenseignerAmendementSepa during TransfererFacturesVersPrlvtsSepa. The
	// BIC-change field is set to NULL too, even though tirLfaLibelle was read into
	// zszChgtCodeBICDossier for the motif.
	strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForEntite = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForCustomer = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszOrgnlMndtId = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszNameEntiteOld = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszIdentifiantCreancierSepaEntiteOld = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszICSEntiteOldSchmeNmPrtry = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszIbanNonFormateDossierOld = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszChgtCodeBICDossier = null;
	strPrlvtSepaArg.strOneLinePrlvtSepa.bMandatPonctuel = zMandatPonctuel;
	strPrlvtSepaArg.strOneLinePrlvtSepa.vszDescrAmendements = null;
}

/// <summary>
/// Reads every data column of one grid row into the given line struct, converting each cell from
/// its display form. Numbers go through the decimal-separator formatter before they are parsed,
/// dates are parsed from text, and checkboxes go through bReadOnDataGridViewCell. Almost every
/// handler calls this first, because the grid cells are the only store of each line's current
/// state.
/// </summary>
public void TransfertOneLineOnStruOneLinePrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg, ref StruOneLinePrlvtSepa strOneLinePrlvtSepaArg, int lRowIndexArg )
{
	strOneLinePrlvtSepaArg.vlNoLigne = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 0 ].Value ), true );

	strOneLinePrlvtSepaArg.vszNomDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 1 ].Value, true );
	strOneLinePrlvtSepaArg.vDateEcheanceNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 2 ].Value );
	strOneLinePrlvtSepaArg.vszNomBanque = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 3 ].Value, true );
	strOneLinePrlvtSepaArg.vszIBANFormate = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 4 ].Value, true );
	strOneLinePrlvtSepaArg.vszCodeBIC = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 5 ].Value, true );
	strOneLinePrlvtSepaArg.vszLibelleEcheanceNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 6 ].Value, true );
	// The amount is normalised to the decimal separator before it is parsed, because the cell may
	// hold either the fixed string written by TransfertStruOneLinePrlvtSepaOnOneLineDataGrid or a
	// value the user typed.
	strOneLinePrlvtSepaArg.vlfMontantEcheanceNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 7 ].Value ), true, true );
	strOneLinePrlvtSepaArg.vszDbcTypeSEPANew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 8 ].Value, true );
	strOneLinePrlvtSepaArg.bChkAmendementNew = ClassesDAO.Library.bReadOnDataGridViewCell(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 9 ].Value );
	strOneLinePrlvtSepaArg.vszNumeroPiece = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 10 ].Value, true );
	strOneLinePrlvtSepaArg.vszNumeroMandatSEPA = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 11 ].Value, true );
	strOneLinePrlvtSepaArg.vDateSignatureSEPA = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 12 ].Value );
	strOneLinePrlvtSepaArg.vszReferenceEcheance = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 24 ].Value, true );
	strOneLinePrlvtSepaArg.vszCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 17 ].Value, true );
	strOneLinePrlvtSepaArg.vszCodePaysIBAN = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 18 ].Value, true );
	strOneLinePrlvtSepaArg.vDateEcheanceOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 19 ].Value );
	strOneLinePrlvtSepaArg.vszLibelleEcheanceOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 20 ].Value, true );
	strOneLinePrlvtSepaArg.vlfMontantEcheanceOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 21 ].Value ), true, true );
	strOneLinePrlvtSepaArg.vszDbcTypeSEPAOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 22 ].Value, true );
	strOneLinePrlvtSepaArg.vszIBANNonFormate = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 23 ].Value, true );
	strOneLinePrlvtSepaArg.vszMotifPrelevementPrlvt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 13 ].Value, true );
	strOneLinePrlvtSepaArg.vlfMontantAvoirsDossier = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 15 ].Value ), true, true );
	strOneLinePrlvtSepaArg.vlfMontantImputationsAvoirDossier = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 16 ].Value ), true, true );
	strOneLinePrlvtSepaArg.vlNoEnregFac = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 25 ].Value ), true );
	strOneLinePrlvtSepaArg.vszRefGuidFac = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 26 ].Value, true );
	strOneLinePrlvtSepaArg.vlNoEnregFae = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 27 ].Value ), true );
	strOneLinePrlvtSepaArg.vszRefGuidFae = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 28 ].Value, true );
	strOneLinePrlvtSepaArg.vlNoEnregTim = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 29 ].Value ), true );
	strOneLinePrlvtSepaArg.vszEtatFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 30 ].Value, true );
	strOneLinePrlvtSepaArg.vDateFacture = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 31 ].Value );
	strOneLinePrlvtSepaArg.viAmdmntInd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 32 ].Value ), true );
	strOneLinePrlvtSepaArg.viAmdmntIndPrvtId = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 33 ].Value ), true );
	strOneLinePrlvtSepaArg.viFirstSendingForEntite = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 34 ].Value ), true );
	strOneLinePrlvtSepaArg.viFirstSendingForCustomer = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 35 ].Value ), true );
	strOneLinePrlvtSepaArg.viFirstSendingForMandat = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 36 ].Value ), true );
	strOneLinePrlvtSepaArg.vszOrgnlMndtId = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 37 ].Value, true );
	strOneLinePrlvtSepaArg.vszNameEntiteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 38 ].Value, true );
	strOneLinePrlvtSepaArg.vszIdentifiantCreancierSepaEntiteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 39 ].Value, true );
	strOneLinePrlvtSepaArg.vszICSEntiteOldSchmeNmPrtry = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 40 ].Value, true );
	strOneLinePrlvtSepaArg.vszIbanNonFormateDossierOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 41 ].Value, true );
	strOneLinePrlvtSepaArg.vszChgtCodeBICDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 42 ].Value, true );
	strOneLinePrlvtSepaArg.bMandatPonctuel = ClassesDAO.Library.bReadOnDataGridViewCell(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 43 ].Value );
	strOneLinePrlvtSepaArg.vlNoEnregPsl = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 44 ].Value ), true );
	strOneLinePrlvtSepaArg.vlNoEnregPse = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
			ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 45 ].Value ), true );
	strOneLinePrlvtSepaArg.vszDescrAmendements = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 46 ].Value, true );
	strOneLinePrlvtSepaArg.bChkAmendementOld = ClassesDAO.Library.bReadOnDataGridViewCell(
			strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 47 ].Value );
}

/// <summary>
/// The reverse of TransfertOneLineOnStruOneLinePrlvtSepa: every column except the button column is
/// written from strOneLinePrlvtSepa. Column 14 is left alone because it holds no data. The two
/// visible dates are written as export-format strings, while the Old date in column 19 gets the raw
/// value.
/// </summary>
public void TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg )
{
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 0 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 1 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomDossier;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 2 ].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala( strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew  );
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 3 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomBanque;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 4 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANFormate;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 5 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeBIC;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 6 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew;
	// Amounts are written as fixed strings with the number of decimals used for currency, so
	// reading them back through the formatter and parser gives the same value.
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 7 ].Value = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.Library.vszFixWithDouble( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true ) );
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 8 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 9 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 10 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroPiece;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 11 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 12 ].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala( strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA  );
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 24 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszReferenceEcheance;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 17 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 18 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodePaysIBAN;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 19 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceOld;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 20 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceOld;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 21 ].Value = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.Library.vszFixWithDouble( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true ) );
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 22 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPAOld;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 23 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANNonFormate;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 13 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszMotifPrelevementPrlvt;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 15 ].Value = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.Library.vszFixWithDouble( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantAvoirsDossier, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true ) );
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 16 ].Value = ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.Library.vszFixWithDouble( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantImputationsAvoirDossier, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true ) );
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 25 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 26 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFac;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 27 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 28 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFae;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 29 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregTim;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 30 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszEtatFacture;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 31 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vDateFacture;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 32 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 33 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 34 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForEntite;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 35 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForCustomer;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 36 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 37 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszOrgnlMndtId;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 38 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszNameEntiteOld;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 39 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszIdentifiantCreancierSepaEntiteOld;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 40 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszICSEntiteOldSchmeNmPrtry;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 41 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszIbanNonFormateDossierOld;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 42 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszChgtCodeBICDossier;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 43 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.bMandatPonctuel;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 44 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregPsl;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 45 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregPse;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 46 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.vszDescrAmendements;
	strPrlvtSepaArg.grdDataGridEcheances.Rows[ lRowIndexArg ].Cells[ 47 ].Value = strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementOld;
}
#endregion

#region Chargements et calculs de synthèse

/// <summary>
/// Runs the grid query and appends one row per record. It assumes the grid was just emptied, since
/// lIndiceLigne counts from 0 and is used as the index of the row just added. The struct is
/// re-initialised before each record so that no field carries over from the previous line. The
/// recordset and the connection are closed even when no record is found.
/// </summary>
void ChargerGridFromTirAnTim( ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg )
{
	string szQuery;
	bool bEnd;

	ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No );
	szQuery = szRenvQryForTableauPrlvtSepaFromTimAndTir( ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg );

	ClassesDAO.LibraryBdd.OpenRecordSetADODB( strPrlvtSepaArg.rcdTim, szQuery, strPrlvtSepaArg.strArg );
	if ( strPrlvtSepaArg.rcdTim.RecordCount > 0 )
	{
		strPrlvtSepaArg.rcdTim.MoveFirst( );
		bEnd = false;
		strPrlvtSepaArg.lIndiceLigne = 0;
		while ( ! bEnd )
		{
			if ( ! strPrlvtSepaArg.rcdTim.EOF )
				{
				// The empty row is added first, so that index lIndiceLigne exists before
				// TransfertStruOneLinePrlvtSepaOnOneLineDataGrid writes into it.
				strPrlvtSepaArg.grdDataGridEcheances.Rows.Add();
				strPrlvtSepaArg.strOneLinePrlvtSepa.Initialize();
				TransfertOneEnregRcdOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg );
				TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref strPrlvtSepaArg, strPrlvtSepaArg.lIndiceLigne );
				strPrlvtSepaArg.rcdTim.MoveNext( );
				strPrlvtSepaArg.lIndiceLigne = strPrlvtSepaArg.lIndiceLigne + 1;
			}
			else
			{
				bEnd = true;
			}
		}
	}
	strPrlvtSepaArg.rcdTim.Close( );
	ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strPrlvtSepaArg.strArg.strTbaSql );
}

/// <summary>
/// Public entry point for loading the grid. Columns are always rebuilt. Data loads only when the
/// origin is not ciPrlvtSepaNoData, both due-date bounds are set and an entity code is given;
/// otherwise the grid stays empty. The origin then picks the loader: history, an existing file, the
/// debit in progress, or a fresh invoice transfer. Totals are always recalculated, so an empty grid
/// shows 0 lines.
/// </summary>
public void ChargerTableauGeneriqueForPrlvtSEPA( ref StruPrlvtSepa strPrlvtSepaArg, bool bOnlyFacturesNonEnvoyeesPrlvtArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg )
{
	//On crée les entêtes du grid
	CreeColonnesTableauGeneriqueForPrlvtSepa01( ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg );

	if ( enumPrlvtSepaOrigDataArg != EnumPrlvtSepaOrigData.ciPrlvtSepaNoData )
		{
			if ( ! ClassesDAO.CopyLibrary.bTesteIsNull( strPrlvtSepaArg.vDateFinPrlvtSelEcheance ) &&
				! ClassesDAO.CopyLibrary.bTesteIsNull( strPrlvtSepaArg.vDateDebutPrlvtSelEcheance ) &&
				ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.szCodeEntitePrlvt) != "" )
		{
			strPrlvtSepaArg.strDatasEnteteHistoSepa.Initialize();

			switch ( enumPrlvtSepaOrigDataArg )
			{
				// History origin: the header shown above the grid is copied from the selected
				// history record, strPsa, only when that record was found. The lines then come
				// from PrelvtSEPA05, not from the temporary-table query.
				case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto:
					if ( ClassesDAO.PrelvtSEPA01.bRensDatasPsaFromDbComboInStruPrlvtSepa( ref strPrlvtSepaArg, true ) )
					{
						strPrlvtSepaArg.strDatasEnteteHistoSepa.vszIdentifiantCreancierSEPA = strPrlvtSepaArg.strPsa.vszPsaIdentifiantCreancierSepaEntite;
						strPrlvtSepaArg.strDatasEnteteHistoSepa.vszNameEmetteurEntite = strPrlvtSepaArg.strPsa.vszPsaNameEntite;
						strPrlvtSepaArg.strDatasEnteteHistoSepa.vszDateHeureGeneration = ClassesDAO.Library.szRenvDateHeureForPrlvtSepa( strPrlvtSepaArg.strPsa.vPsaDateHeureGeneration );
						strPrlvtSepaArg.strDatasEnteteHistoSepa.vszSiret = strPrlvtSepaArg.strPsa.vszPsaSiret;
						strPrlvtSepaArg.strDatasEnteteHistoSepa.vlfSommeTotale = strPrlvtSepaArg.strPsa.vlfPsaCtrlSum;
						strPrlvtSepaArg.strDatasEnteteHistoSepa.vlNbreEcheances = strPrlvtSepaArg.strPsa.vlPsaNbOfTxs;

						//Lancer le chargement du tableau de synthèse
						ClassesDAO.PrelvtSEPA05.LancerReadDatasInPsePslXmlSepa( ref strPrlvtSepaArg );
				}
					break;

				// File origin: the XML file is first copied into TempImportMP100/TempRIB, and then
				// the same query loads it; that query applies no date filter for this origin.
				case EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt:
					//Transférer les datas du 'xml' vers TimTir
					ClassesDAO.PrelvtSEPA03.LancerTransfertXmlSepaVersTimTir( ref strPrlvtSepaArg );

					//Lancer le chargement du tableau de synthèse
					ChargerGridFromTirAnTim( ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg );
					break;

				case EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours:
					if ( ClassesDAO.PrelvtSEPA01.bRensDatasPsaFromNoEnregPsaFromPrlvtGenere( ref strPrlvtSepaArg, true ) )
					{
						//Lancer le chargement du tableau de synthèse
						ClassesDAO.PrelvtSEPA05.LancerReadDatasInPsePslXmlSepa( ref strPrlvtSepaArg );
					}
					break;

				// Only this origin calls the invoice transfer, and only here does
				// bOnlyFacturesNonEnvoyeesPrlvtArg have any effect.
				case EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir:
					//Transférer les factures vers TimTir
					TransfererFacturesVersPrlvtsSepa( ref strPrlvtSepaArg, bOnlyFacturesNonEnvoyeesPrlvtArg, enumPrlvtSepaOrigDataArg );
					break;
			}
		}
	}

	CalcAndAffMontantTotalInGridPrlvtSepa( ref strPrlvtSepaArg );
}
#endregion

#region Messages de synthèse /  suppression des lignes du DataGrid
/// <summary>
/// Returns the extra paragraph for a delete confirmation, chosen by what is being deleted. Enum
/// values not listed return an empty string, so the caller's message then ends after its own text.
/// </summary>
public string szRenvMessSupplForFilePrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaSupprData enumPrlvtSepaSupprDataArg )
{
	const string ciInvitBegin = "Après la suppression, ";
	const string ciInvitEnd = " par le traitement 'Préparer les prélèvements'.";

	string szChaineResult = "";

	switch ( enumPrlvtSepaSupprDataArg )
	{
		case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneLineGrid:
			szChaineResult = ciInvitBegin + "la facture et/ou l'échéance correspondant à cette ligne du tableau ";
			szChaineResult += "sera reprise";
			szChaineResult += ciInvitEnd;
			break;

		case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprAllLinesInGrid:
			szChaineResult = ciInvitBegin + "les échéances et/ou factures correspondant à ces lignes ";
			szChaineResult += "seront reprises";
			szChaineResult += ciInvitEnd;
			break;

		case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvtInHisto:
			szChaineResult = ciInvitBegin + "les échéances et/ou factures présentes dans ce fichier de prélèvement ";
			szChaineResult += "et issu des données historiques seront reprises";
			szChaineResult += ciInvitEnd;
			break;

		case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneSupraPrlvtInHisto:
			szChaineResult = ciInvitBegin + "les échéances et/ou factures présentes dans ce prélèvement issu des ";
			szChaineResult += "données historiques seront reprises";
			szChaineResult += ciInvitEnd;
			break;

		case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvt:
			szChaineResult = "La suppression du fichier n'effacera pas les données historiques\r\n";
			szChaineResult += "du prélèvement correspondant.\r\n";
			szChaineResult += "Les factures présentes dans ce fichier de prélèvement\r\n";
			szChaineResult += "ne pourront pas être reprises";
			szChaineResult += ciInvitEnd;
			break;
	}

	return szChaineResult;
}

/// <summary>
/// Recounts the whole grid from its cells and refreshes both labels. It adds every amount with NULL
/// as 0 and shows it with the currency decimals. Example: rows of 120.50 and 79.50 show 2 lines and
/// a total of 200.00. It leaves strOneLinePrlvtSepa and lNoEnregLigne on the last row.
/// </summary>
void CalcAndAffMontantTotalInGridPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	double? lfSommeTotale;
	lfSommeTotale = 0;
	
	for ( int lI = 0; lI < strPrlvtSepaArg.grdDataGridEcheances.Rows.Count; lI++ )
	{
		strPrlvtSepaArg.lNoEnregLigne = lI;
		TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne );
		lfSommeTotale = lfSommeTotale + ClassesDAO.CopyLibrary.lfNullZero( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew );
	}

	strPrlvtSepaArg.lblNombreLinesInGrid.Text = "Nombre total d'échéances : " + Convert.ToString( strPrlvtSepaArg.grdDataGridEcheances.Rows.Count );
	strPrlvtSepaArg.lblMontantTotalEcheanceInGrid.Text = "Montant total des échéances : " + ClassesDAO.CopyLibrary.szNullVide(
			ClassesDAO.Library.vszFixWithDouble( lfSommeTotale, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true ) );
}

/// <summary>
/// Removes the SEPA line record behind the current line and clears its payment date. With no
/// instalment key (vlNoEnregFae NULL or 0) the invoice itself is cleared; otherwise only that
/// instalment is. It opens no connection of its own and relies on the caller having opened the SQL
/// Server base, as both callers do.
/// </summary>
void SetToNullDateReglementAndSupprOneLigneInPsl( ref StruPrlvtSepa strPrlvtSepaArg )
{
	string szQuery;
	
	szQuery = "EXECUTE procGISupprimerOneLinePrlvtSepa ";
	szQuery += ClassesDAO.Library.szRenvNbreSQLInteger( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregPsl, true );
	szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(  ClassesDAO.Library.iRenvIntegerWithBoolean( true ) , false );

	ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szQuery, strPrlvtSepaArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No );

	if ( ClassesDAO.CopyLibrary.lNullZero( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae ) == 0 )
	{
		ClassesDAO.MP100Factures07.SetDateReglementToNullForOneFacture( ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac,
				strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateFacture );
	}
	else
	{
		ClassesDAO.MP100Factures07.SetDateReglementToNullForOneEcheanceFacture( ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae );
	}
}

/// <summary>
/// Deletes the selected row only when the grid is not empty, a row is current, no generated file
/// exists for the period, the list does not come from an existing XML file and the user confirms.
/// The TempImportMP100 and TempRIB rows are deleted, the debit history and payment date are reset,
/// then the grid row is removed and the totals are recounted.
/// </summary>
public void SuppressionLigPrlvtSepaWithStruOneLinePrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	string szQuery;
	string szMessInvit;

	bool bSomethingToDo = true;

	if ( strPrlvtSepaArg.grdDataGridEcheances.Rows.Count == 0 ||
			ClassesDAO.CopyLibrary.bTesteIsNull( strPrlvtSepaArg.grdDataGridEcheances.CurrentRow ) )
	{
		bSomethingToDo = false;
	}

	// Passing false as the second argument leaves the message to this method, which then explains
	// how to delete the line through the history tab.
	if ( bSomethingToDo && ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtDejaGenereCurrentExists( ref strPrlvtSepaArg, false ) )
	{
		szMessInvit = "Vous ne pouvez pas supprimer cette échéance :\r\n";
		szMessInvit += "le fichier de prélèvement a été produit.\r\n";
		szMessInvit += "Sélectionner le prélèvement généré dans l'onglet '";
		szMessInvit += "Historique des prélèvements";
		szMessInvit += "' pour pouvoir supprimer cette ligne.";

		ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
		bSomethingToDo = false;
	}
	
	if ( bSomethingToDo )
	{
		if ( ClassesDAO.PrelvtSEPA01.bListePrlvtIssueFileXmlExistant( ref strPrlvtSepaArg, false ) )
		{
			szMessInvit = "Vous ne pouvez supprimer une échéance si celle-ci\r\n";
			szMessInvit += "provient d'un fichier de prélèvement existant.";

			ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
			bSomethingToDo = false;
		}
	}

	if ( bSomethingToDo )
	{
		szMessInvit = "Confirmez-vous la suppression de cette ligne ?\r\n\r\n";
		szMessInvit += szRenvMessSupplForFilePrlvtSepa( ref strPrlvtSepaArg, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneLineGrid );

		if ( ! ClassesDAO.Library.bDialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes ) )
		{
			bSomethingToDo = false;
		}
	}

	// The current row is loaded into the struct before the database work, because the delete
	// statements and SetToNullDateReglementAndSupprOneLigneInPsl use its keys.
	if ( bSomethingToDo )
	{
		//'Suppression dans TempImportMP100

		TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.grdDataGridEcheances.CurrentRow.Index );

		//'Ouvrir la BD SQL Server
		ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No  );
		szQuery = "Delete From TempImportMP100";
		szQuery += " Where timNoPoste = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false );
		szQuery += " And timCodeApplication = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.vszCodeApplicationForTim, false );
		szQuery += " And timNoEnreg = ";
		szQuery += ClassesDAO.Library.szRenvNbreSQLInteger( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregTim, false );
		
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szQuery, strPrlvtSepaArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No );

		// TempRIB is keyed by the same record number as TempImportMP100, which matches the join in
		// the grid query, so the bank row linked to this line is deleted with it.
		szQuery = "Delete From TempRIB";
		szQuery += " Where tirNoPoste = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false );
		szQuery += " And tirCodeApplication = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.vszCodeApplicationForTim, false );
		szQuery += " And tirNoEnreg = ";
		szQuery += ClassesDAO.Library.szRenvNbreSQLInteger( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregTim, false );
		
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szQuery, strPrlvtSepaArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No );

		SetToNullDateReglementAndSupprOneLigneInPsl( ref strPrlvtSepaArg );

		//'Fermer la BD SQL Server
		ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strPrlvtSepaArg.strArg.strTbaSql );

		// The grid row is removed only after the connection has been closed, and it is located
		// again through CurrentRow.Index.
		strPrlvtSepaArg.grdDataGridEcheances.Rows.RemoveAt( strPrlvtSepaArg.grdDataGridEcheances.CurrentRow.Index );
		
		CalcAndAffMontantTotalInGridPrlvtSepa( ref strPrlvtSepaArg );
	}
}

/// <summary>
/// Checks whether all lines may be deleted and, if so, resets the debit history and payment date of
/// each line. It does not delete the temporary-table rows or clear the grid; a true result tells
/// the caller to go ahead. The connection is opened before the first check and closed at the end on
/// every path, so the reset loop runs on an open base.
/// </summary>
public bool bBeforeRazAllLinesGridInPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	bool bResultat = true;
	string szMessInvit;

	//'Ouvrir la BD SQL Server
	ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No  );

	// The checks run in order and each stops the next one: empty grid, file already generated,
	// list taken from an existing XML file, list taken from history, then the user's answer.
	if ( strPrlvtSepaArg.grdDataGridEcheances.Rows.Count == 0 )
	{
		ClassesDAO.CopyLibrary.DialogMess( true, "Le tableau n'a aucune échéance.", "Sage Gestion Cabinet Experts" );
		bResultat = false;
	}

	if ( bResultat )
	{
		if ( ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtDejaGenereCurrentExists( ref strPrlvtSepaArg, false ) )
		{
			szMessInvit = "Vous ne pouvez pas supprimer les échéances de ce tableau : ";
			szMessInvit += "le fichier de prélèvement a été produit.\r\n";
			szMessInvit += "Sélectionner le prélèvement généré dans l'onglet '";
			szMessInvit += "Historique des prélèvements";
			szMessInvit += "' pour pouvoir supprimer les échéances.";

			ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
			bResultat = false;
		}
	}

	if ( bResultat )
	{
		if ( ClassesDAO.PrelvtSEPA01.bListePrlvtIssueFileXmlExistant( ref strPrlvtSepaArg, false ) )
		{
			szMessInvit = "Vous ne pouvez supprimer les échéances si celles-ci ";
			szMessInvit += "proviennent d'un fichier de prélèvement existant.";

			ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
			bResultat = false;
		}
	}

	if ( bResultat )
	{
		if ( ClassesDAO.PrelvtSEPA01.bListePrlvtIssueHistoPrlvtSepa( ref strPrlvtSepaArg, false ) )
		{
			szMessInvit = "Vous ne pouvez supprimer les échéances via cette commande si celles-ci ";
			szMessInvit += "proviennent d'un historique de prélèvement.";

			ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
			bResultat = false;
		}
	}

	if ( bResultat )
	{
		Forms01 objForms01 = new Forms01( ArgumentsDAO, ClassesDAO );

		szMessInvit = objForms01.szRenvMessRazAllDatasInGridFrm( true ) + "\r\n\r\n";
		szMessInvit += szRenvMessSupplForFilePrlvtSepa( ref strPrlvtSepaArg, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprAllLinesInGrid );

		// The confirmation defaults to No; the single-row delete defaults to Yes.
		if ( ! ClassesDAO.Library.bDialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No ) )
		{
			bResultat = false;
		}
	}

	if ( bResultat )
	{
		// Each row is reloaded into the struct before the reset, since
		// SetToNullDateReglementAndSupprOneLigneInPsl reads vlNoEnregPsl, vlNoEnregFae and the
		// invoice fields from it.
		for ( int lI = 0; lI < strPrlvtSepaArg.grdDataGridEcheances.Rows.Count; lI++ )
		{
			strPrlvtSepaArg.lNoEnregLigne = lI;
			TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne );

			SetToNullDateReglementAndSupprOneLigneInPsl( ref strPrlvtSepaArg );
		}
	}

	//'Fermer la BD SQL Server
	ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strPrlvtSepaArg.strArg.strTbaSql );
	
	return bResultat;
}
#endregion

#region Saisie ou modif d'appels
/// <summary>
/// Writes the grid back to the temporary tables before printing or exporting. Every record of the
/// user and application is first marked not transferred. Each row then sets its own record back to
/// transferred and writes its date, type, label, document number and amount, plus its
/// TempImportMP100 motif into TempRIB. A record whose row was deleted from the grid therefore stays
/// marked not transferred.
/// </summary>
public void LancerEnregistrerGridPrlvtSepaInTimAndTir( ref StruPrlvtSepa strPrlvtSepaArg )
{
	string szQuery;

	//'Ouvrir la BD SQL Server
	ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No  );

	//'On remet à 0 le résultat tim pour tous les enregs afin d'ignorer les lignes modifiées supprimées
	szQuery = "Update TempImportMP100 Set timTransfertMP100 = ";
	szQuery += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( false ), false );
	szQuery += " Where timNoPoste = ";
	szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false );
	szQuery += " And timCodeApplication = ";
	szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.vszCodeApplicationForTim, false );

	ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szQuery, strPrlvtSepaArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No );

	//'Pour chaque ligne tableau, on met à jour la table Tim
	for ( int lI = 0; lI < strPrlvtSepaArg.grdDataGridEcheances.Rows.Count; lI++ )
	{
		strPrlvtSepaArg.lNoEnregLigne = lI;
		TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne );

		// No comma is written between the assignments here. Each value helper is called with true,
		// except for the last amount, which is called with false, and the Where clause follows
		// directly after it.
		szQuery = "Update TempImportMP100 Set ";
		szQuery += "timTransfertMP100 = ";
		szQuery += ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( true ), true);
		szQuery += "timDateEcheanceNew = ";
		szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr( strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew, true );
		szQuery += "timTypeSEPANew = ";
		// The type and the label are cut to 35 characters and the document number to 100 before
		// they are stored. The motif below is cut to 140.
		szQuery += ClassesDAO.Library.szRenvChaineSQL( Strings.Mid( strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew, 1, 35 ), true);
		szQuery += "timLibelleEcheanceNew = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( Strings.Mid( strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew, 1, 35 ), true );
		szQuery += "timNumeroPiece = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( Strings.Mid( strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroPiece, 1, 100 ), true );
		szQuery += "timMontantEcheanceNew = ";
		szQuery += ClassesDAO.Library.szRenvNbreSQLDouble( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true );
		szQuery += " Where timNoPoste = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false );
		szQuery += " And timCodeApplication = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.vszCodeApplicationForTim, false );
		szQuery += " And timNoEnreg = ";
		szQuery += ClassesDAO.Library.szRenvNbreSQLInteger( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregTim, false );

		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szQuery, strPrlvtSepaArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No );

		szQuery = "Update TempRIB Set ";
		szQuery += "tirMotifPrelevementSepa = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( Strings.Left(
				ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strOneLinePrlvtSepa.vszMotifPrelevementPrlvt ), 140 ), false );
		szQuery += " Where tirNoPoste = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false );
		szQuery += " And tirCodeApplication = ";
		szQuery += ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.vszCodeApplicationForTim, false );
		szQuery += " And tirNoEnreg = ";
		szQuery += ClassesDAO.Library.szRenvNbreSQLInteger( strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregTim, false );
		
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szQuery, strPrlvtSepaArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No );
	}

	//'Fermer la BD SQL Server
	ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strPrlvtSepaArg.strArg.strTbaSql );
}
#endregion

#region Constitution du fichier de prélèvement
/// <summary>
/// Validates every row before a print or a file generation and prepares the control values for the
/// file header. The line count is the grid's RowCount. The control sum adds amounts only while
/// every earlier row is valid, so it is complete only when the result is true. Example: if row 2 of
/// 3 fails, the sum holds rows 1 and 2, and row 3 is neither added nor checked.
/// </summary>
bool bTesterGridPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	bool bResult = true;
	strPrlvtSepaArg.lfCtrlSumForPsa = 0;
	strPrlvtSepaArg.lNbOfTxsForPsa = strPrlvtSepaArg.grdDataGridEcheances.RowCount;

	if ( strPrlvtSepaArg.grdDataGridEcheances.Rows.Count > 0 )
	{
		for ( int lI = 0; lI < strPrlvtSepaArg.grdDataGridEcheances.Rows.Count; lI++ )
		{
			strPrlvtSepaArg.lNoEnregLigne = lI;
			TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne );

			if ( bResult )
			{
				strPrlvtSepaArg.lfCtrlSumForPsa = strPrlvtSepaArg.lfCtrlSumForPsa + ClassesDAO.CopyLibrary.lfNullZero( strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew );
				// Validation messages are shown for every failing row (true is passed), but only
				// the first failing row is reached, because later rows skip this block.
				if ( ! bTesterDatasPrlvtSepa( ref strPrlvtSepaArg.strOneLinePrlvtSepa, ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne, true ) )
				{
					bResult = false;
				}
			}
		}
	}
	else
	{
		ClassesDAO.CopyLibrary.DialogMess( true, "Le tableau n'a aucune échéance.", "Sage Gestion Cabinet Experts" );
		bResult = false;
	}

	return bResult;
}

#region Exporter vers Excel

/// <summary>
/// Exports the saved lines to an Excel file through the viewTempImportMP100_03 view. The export
/// reads the tables, not the grid, so LancerEnregistrerGridPrlvtSepaInTimAndTir must run first. The
/// filter, field list, table and file name are stored in strFiltrePrcp01.strFiltreExportXls, where
/// the export routine reads them.
/// </summary>
void ExporterVersExcelPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	string szPathFileNameDestination, szFilterFnExcel;
	string szNameTableTampon, szListFields;

	szNameTableTampon = "viewTempImportMP100_03";
	szFilterFnExcel = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereViewTempImportMP100_03( strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim );

	//'Rens la liste des champs
	szListFields = "timLibelleDossier, timCodeDossier, timCompteAuxiliaire, ";
	szListFields += "timCompteGeneral, timCompteAnalytique, timDateEcheanceNew, ";
	szListFields += "tirNomBanqueDossier, tirIBANDossierFormate, tirCodeBICDossier, ";
	szListFields += "timLibelleEcheanceNew, timMontantEcheanceNew, timTypeSEPANew, ";
	szListFields += "timNumeroPiece, tirNumeroMandatSEPA, ";
	szListFields += "tirDateSignatureSEPA, tirMotifPrelevementSepa";

	// The file name is "PrlvtSepa", the entity code, the month combo end date from
	// szRenvAAAAMMJJWithPoint and ".Xlsx", joined by dots. Example: entity E01 gives
	// "PrlvtSepa.E01.<date>.Xlsx".
	szPathFileNameDestination = "PrlvtSepa";
	szPathFileNameDestination += "." + strPrlvtSepaArg.szCodeEntitePrlvt;
	szPathFileNameDestination += "." + ClassesDAO.Library.szRenvAAAAMMJJWithPoint( strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth );
	szPathFileNameDestination += ".Xlsx";

	strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListFields;
	strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szFilterFnExcel;
	strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
	strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szNameTableTampon;
	strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameDestination;

	Others.AttacherTable01 objAttacherTable = new Others.AttacherTable01( ArgumentsDAO, ClassesDAO );

	objAttacherTable.LancerExportVersExcelDAOWithStruFiltrePrcp01( strPrlvtSepaArg.strArg, 
		strPrlvtSepaArg.strFiltrePrcp01, true );
}

#endregion

/// <summary>
/// Prints or exports the grid after it passes validation. The filter is filled, the grid is saved
/// to the temporary tables, then the upper-cased choice picks the output. "E", "I" and "P" open the
/// same report, and "P" also sets the PDF save-dialog name and folder. "XL" exports to Excel with
/// no report. Any other choice only saves. Example: "xl" works like "XL".
/// </summary>
public void LancerImprimerExportXlPrvltSepaWithGrid( ref StruPrlvtSepa strPrlvtSepaArg, string szChoixSortieArg )
{
	ClsReportViewer01 objClsReportViewer01 = new ClsReportViewer01( ArgumentsDAO, ClassesDAO );
	bool bLancerAffState = false;

	string szWorkChoixSortie;

	if ( bTesterGridPrlvtSepa( ref strPrlvtSepaArg ) )
	{
		TransfererDatasStruPrlvtSepaToStruFiltrePrcp01( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strFiltrePrcp01, false );

		//'Transférer les données dans les tables tableau 
		LancerEnregistrerGridPrlvtSepaInTimAndTir( ref strPrlvtSepaArg );

		szWorkChoixSortie = Strings.UCase( szChoixSortieArg );

		switch ( szWorkChoixSortie )
		{
			case "E":
				bLancerAffState = true;
				break;

			case "I":
				bLancerAffState = true;
				break;

			case "P":
				EtatsPdf01 objEtatsPdf01 = new EtatsPdf01( ArgumentsDAO, ClassesDAO );
				
				bLancerAffState = true;
				objClsReportViewer01.gbOpenSaveFileDialogForFilePdf = true;
				objClsReportViewer01.gszFileNameDefaultForPdf = "PrlvtSepa";
				objClsReportViewer01.gszPathDefaultForPdf = objEtatsPdf01.szRenvPathPdfEntiteEtats( ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.szCodeEntitePrlvt );
				break;
			
			case "XL":
				bLancerAffState = false;
				
				//'Exporter vers MS Excel les données qui sont suite au 'SelectTempoViewTestFnExcel(ArgArg)
				ExporterVersExcelPrlvtSepa( ref strPrlvtSepaArg );
				break;			
		}

		if ( bLancerAffState )
		{
			//'Renseigner la description de la sélection du rapport
			strPrlvtSepaArg.strFiltrePrcp01.strDescrSelectionForRpt.bDossier = true;
			strPrlvtSepaArg.strFiltrePrcp01.strDescrSelectionForRpt.bMission = true;
			ClassesDAO.EtatPriberel01.szRenvFiltreSelectionPourRptWithArg( ref strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strFiltrePrcp01, true );

			// The viewer gets "E" as its output choice whatever was asked for; "I" and "P" differ
			// from "E" only in what was set on the viewer before this point.
			objClsReportViewer01.gszChoixSortieFrm = "E";
			objClsReportViewer01.gszCodeAppliForTbaTbqTbuTbd = strPrlvtSepaArg.vszCodeApplicationForTim;

			objClsReportViewer01.gszTypeEtat = "RptViewTempImportMP100_0301";
			objClsReportViewer01.gszSousTitreEtat = "";
			objClsReportViewer01.gszPeriodeDateDebutFin = "";
			objClsReportViewer01.gszDescrSelectionFiltreEtat = strPrlvtSepaArg.strFiltrePrcp01.strDescrSelectionForRpt.szFiltreSelectionPourRpt;

			objClsReportViewer01.OpenReportViewer();
		}
	}
}

/// <summary>
/// Asks the database for the entity's next EBICS transfer number and accepts it only when it went
/// up by exactly one. The value before comes from strDodEntite, the value after is read again with
/// bRechEnregTableDossierAutreWithCode, and NULL counts as 0. Example: 41 then 42 is accepted and
/// stored in lNoVirementPrelevement, while 41 then 41, or 41 then 43, shows the retry message.
/// </summary>
bool bGenererNumeroVirementEBICS( ref StruPrlvtSepa strPrlvtSepaArg )
{
	bool bResult;

	int? lNoVirementEBICSBeforeGenere;
	int? lNoVirementEBICSAfterGenere;
	int lDifference;

	string szQuery;
	string szMessInvit;

	//'Ouvrir la BD SQL Server
	ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No  );

	lNoVirementEBICSBeforeGenere = strPrlvtSepaArg.strDodEntite.vlDodNumeroVirementEBICS;

	szQuery= "EXECUTE procGISetFieldDodNumeroVirementEBICS ";
	szQuery+= ClassesDAO.Library.szRenvChaineSQL( strPrlvtSepaArg.szCodeEntitePrlvt, false );

	ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szQuery, strPrlvtSepaArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No );

	ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode( strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDodEntite, strPrlvtSepaArg.strDosEntite );

	lNoVirementEBICSAfterGenere = strPrlvtSepaArg.strDodEntite.vlDodNumeroVirementEBICS;

	lDifference = ClassesDAO.CopyLibrary.lNullZero( lNoVirementEBICSAfterGenere ) - ClassesDAO.CopyLibrary.lNullZero( lNoVirementEBICSBeforeGenere );

	if ( lDifference <= 0 || lDifference > 1 )
	{
		szMessInvit = "Il n'a pas été possible de générer un nouveau numéro de virement.\r\n";
		szMessInvit = szMessInvit + "(Différence : " + Convert.ToString( lDifference ) + ")\r\n";
		szMessInvit += "Veuillez retenter la génération du fichier de prélèvement.";

		ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
		bResult = false;
	}
	else
	{
		bResult = true;
		//'On met la valeur générée dans la structure principale 
		strPrlvtSepaArg.lNoVirementPrelevement = ClassesDAO.CopyLibrary.lNullZero( strPrlvtSepaArg.strDodEntite.vlDodNumeroVirementEBICS );
	}

	//'Fermer la BD SQL Server
	ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strPrlvtSepaArg.strArg.strTbaSql );
	
	return bResult;
}

/// <summary>
/// When the target file already exists, the user is asked whether to overwrite it. Yes deletes the
/// file and returns true, No returns false. A missing file passes with no question.
/// </summary>
bool bTesterFichierPrelevementGenereExisteDeja( ref StruPrlvtSepa strPrlvtSepaArg )
{
	const string Entete1 = "Un fichier ayant le même nom\r\n";

	bool bResult = true;
	string szMessInvit;

	if ( ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO( strPrlvtSepaArg.vszPathFileNamePrlvtToGenere, EnumAffDialogException.Yes ) )
	{
		szMessInvit = Entete1;
		szMessInvit = szMessInvit + strPrlvtSepaArg.vszPathFileNamePrlvtToGenere + "\r\n";
		szMessInvit += "que le futur fichier de prélèvement existe déjà.\r\n";
		szMessInvit += "Voulez-vous l'écraser ?\r\n";
		szMessInvit += "Si vous relancez le traitement, le nom de fichier changera :\r\n";
		szMessInvit += "son numéro de fichier s'incrémentera de un.";

		if ( ! ClassesDAO.Library.bDialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes ) )
		{
			bResult = false;
		}
		else
		{
			ClassesDAO.CopyLibraries.DetruireFichier( strPrlvtSepaArg.vszPathFileNamePrlvtToGenere );
		}
	}

	return bResult;
}

/// <summary>
/// Fills the history header fields first, since the lookup searches by dossier and transfer number
/// from strPsa. If a matching history entry exists, the user must confirm overwriting it. Nothing
/// is deleted here; a Yes only lets generation go on.
/// </summary>
bool bTesterHistoriquePrelevementGenereExisteDeja( ref StruPrlvtSepa strPrlvtSepaArg )
{
	bool bResult = true;
	string szMessInvit;

	//'Ouvrir la BD SQL Server
	ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No  );

	ClassesDAO.PrelvtSEPA04.RensSomeDatasForPsaPrlvtSepa( ref strPrlvtSepaArg );

	if ( ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaSupraEnteteWithNoEnregDosAndVirement( strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPsa ) )
	{
		szMessInvit = "Dans l'historique, un prélèvement a déjà été généré\r\n";
		szMessInvit = szMessInvit + "avec le numéro suivant : ";
		szMessInvit = szMessInvit + Convert.ToString( strPrlvtSepaArg.lNoVirementPrelevement ) + "\r\n";
		szMessInvit += "Voulez-vous écraser ce prélèvement ?\r\n";
		szMessInvit += "Si vous relancez le traitement, le numéro de prélèvement\r\n";
		szMessInvit += "changera et s'incrémentera de un.";

		if ( ! ClassesDAO.Library.bDialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes ) )
		{
			bResult = false;
		}
	}

	//'Fermer la BD SQL Server
	ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strPrlvtSepaArg.strArg.strTbaSql );	

	return bResult;
}

/// <summary>
/// Checks the current entity's creditor identifier, SIRET and IBAN/BIC. Unlike the line checks,
/// these do not stop at the first failure: each problem shows its own message and the result is
/// false if any failed. The identifier must be exactly 13 characters long. Example: a 12-character
/// identifier shows the length message, and a missing SIRET is reported too.
/// </summary>
bool bTesterDatasEntitesCompletesPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	bool bResult = true;
	string szMessInvit = "";
	string szChaine15;

	szChaine15 = " n'est pas renseigné pour l'entité courante.";

	if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strDoqEntite.vszDoqIdentifiantCreancierSEPA) == "" )
	{
		bResult = false;
		szMessInvit = "L'identifiant créancier SEPA" + szChaine15;
		ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
	}
	else
	{
		if ( Strings.Len( strPrlvtSepaArg.strDoqEntite.vszDoqIdentifiantCreancierSEPA) != 13 )
		{
			bResult = false;
			szMessInvit = "L'identifiant créancier SEPA doit avoir 13 caractères.";
			ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
		}
	}

	if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strDosEntite.vszDosSiret) == "" )
	{
		bResult = false;
		szMessInvit = "Le siret" + szChaine15;
		ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
	}

	if ( ClassesDAO.CopyLibrary.szNullVide( strPrlvtSepaArg.strUnEltLignePrelev2.szIBANFormate) == "" )
	{
		bResult = false;
		szMessInvit = "L'IBAN" + szChaine15;
		ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
	}
	else
	{
		// The IBAN key and BIC are checked only when an IBAN is present. The error text is taken
		// from ErrorsSb on RibIban, and a line naming the current entity's data is added after it.
		if ( ! ClassesDAO.RibIban.bControleClefIBANAndCodeBIC( ref strPrlvtSepaArg.strUnEltLignePrelev2, EnumCodeBICObligatoire.Obligatoire ) )
		{
			szMessInvit = ClassesDAO.RibIban.ErrorsSb.ToString( );
			bResult = false;
			szMessInvit += "\r\n";
			szMessInvit += "Données de l'entité courante.";
			ClassesDAO.CopyLibrary.DialogMess( true, szMessInvit, "Sage Gestion Cabinet Experts" );
		}
	}

	return bResult;
}


/// <summary>
/// Generates the SEPA XML file and the accounting Excel file. Origin checks, grid validation, the
/// check for an already generated file and the entity checks all come before a transfer number is
/// taken. Then follow the file name checks, the existing-file and history checks, and finally the
/// writing. bFileProduit is set to false first and becomes true only just before writing.
/// </summary>
public void LancerGenererFilePrvltSepaWithGrid( ref StruPrlvtSepa strPrlvtSepaArg )
{

	bool bResult = true;

	strPrlvtSepaArg.bFileProduit = false;

	if ( bResult )
	{
		if ( ClassesDAO.PrelvtSEPA01.bListePrlvtIssueFileXmlExistant( ref strPrlvtSepaArg, true ) )
		{
			bResult = false;
		}
	}

	if ( bResult )
	{
		if ( ClassesDAO.PrelvtSEPA01.bListePrlvtIssueHistoPrlvtSepa( ref strPrlvtSepaArg, true ) )
		{
			bResult = false;
		}
	}

	//'Tester les datas renseignées dans le tableau
	if ( bResult )
	{
		if ( ! bTesterGridPrlvtSepa( ref strPrlvtSepaArg ) )
		{
			bResult = false;
		}
	}

	//'Tester si le fichier sélectionné pour la date d'échéance existe déjà
	if ( bResult )
	{
		if ( ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtDejaGenereCurrentExists( ref strPrlvtSepaArg, true ) )
		{
			bResult = false;
		}
	}

	//'Tester si les données de l'entité libellées sont correctes pour le prélèvement
	if ( bResult )
	{
		if ( ! bTesterDatasEntitesCompletesPrlvtSepa( ref strPrlvtSepaArg ) )
		{
			bResult = false;
		}
	}

	//'Générer un numéro de virement EBICS pour l'entité
	if ( bResult )
	{
		// The EBICS number is generated before the file name is built, and the overwrite prompts
		// say a new run increments the number. A refusal at any later step leaves the entity's
		// counter already advanced.
		if ( ! bGenererNumeroVirementEBICS( ref strPrlvtSepaArg ) )
		{
			bResult = false;
		}
	}

	//'Tester si l'on peut construire un nom de fichier correct
	if ( bResult )
	{
		if ( ! ClassesDAO.PrelvtSEPA01.bTesterBeforeCreerFileNamePrlvtSepaGenerer( ref strPrlvtSepaArg ) )
		{
			bResult = false;
		}
	}

	if ( bResult )
	{
		// When a single file is produced (the per-sequence-type flag is off), the name is rebuilt
		// and checked for an existing file here. With one file per sequence type, both steps are
		// skipped and the history check comes next.
		if ( ! strPrlvtSepaArg.strUnEltLignePrelev2.bGenererUnFichierXmlParTypeSequenceSepa )
		{
			//'Reprendre la valeur 'strPrlvtSepaArg.vszPathFileNamePrlvtToGenere' et changer le nom
			ClassesDAO.PrelvtSEPA01.RensFileNameXmlPrlvtSepaGenerer( ref strPrlvtSepaArg );
		}
	}

	//'Tester si le fichier généré existe déjà
	if ( bResult && ! strPrlvtSepaArg.strUnEltLignePrelev2.bGenererUnFichierXmlParTypeSequenceSepa )
	{
		if ( ! bTesterFichierPrelevementGenereExisteDeja( ref strPrlvtSepaArg ) )
		{
			bResult = false;
		}
	}

	//'Tester si le fichier généré existe déjà dans l'historique des prélèvements
	if ( bResult )
	{
		if ( ! bTesterHistoriquePrelevementGenereExisteDeja( ref strPrlvtSepaArg ) )
		{
			bResult = false;
		}
	}

	if ( bResult )
	{
		strPrlvtSepaArg.bFileProduit = true;

		//'Lancer le traitement pour générer le fichier de prélèvement 
		ClassesDAO.PrelvtSEPA04.LancerWriteFileXmlSepa( ref strPrlvtSepaArg );

		//'Générer le fichier Xcl de compta
		ClassesDAO.PrelvtSEPA11.LancerProduireFileComptaXlsFromSepa( ref strPrlvtSepaArg );
	}
}

/// <summary>
/// Replaces due dates in the grid with a date chosen in a dialog. It is refused for lists taken
/// from a file or from history, and when the period's file is already generated. The codes "OOFF",
/// "FRST", "RCUR" and "FNAL" limit the change to rows whose type maps to that code; any other code
/// changes every row. Only the grid cells change, and the Old date column is left as it was.
/// </summary>
public void LancerModifDateEcheanceOnGridPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg )
{
	Forms.FrmPrelvtSEPA10 objFrmPrelvtSEPA10 = new Forms.FrmPrelvtSEPA10( ArgumentsDAO, ClassesDAO );

	const string ciDebutChaineErreurs = "Vous ne pouvez modifier la date d'échéance : \r\n";

	string szChaineErreurs = ciDebutChaineErreurs;
	string szChaineMsgBox;
	bool bThisTypeSEPA, bBeforeReplaceNewDateInGrid;
	bool bWork1 = true;

	if ( ClassesDAO.PrelvtSEPA01.bListePrlvtIssueFileXmlExistant( ref strPrlvtSepaArg, false ) )
	{
		bWork1 = false;
		szChaineErreurs = szChaineErreurs + "les données sont issues d'un fichier de prélèvement existant.";
		ClassesDAO.CopyLibrary.DialogMess( true, szChaineErreurs, "Sage Gestion Cabinet Experts" );
	}

	if ( bWork1 && ClassesDAO.PrelvtSEPA01.bListePrlvtIssueHistoPrlvtSepa( ref strPrlvtSepaArg, false ) )
	{
		bWork1 = false;
		szChaineErreurs = szChaineErreurs + "les données sont issues de l'historique des prélèvements.";
		ClassesDAO.CopyLibrary.DialogMess( true, szChaineErreurs, "Sage Gestion Cabinet Experts" );
	}

	//'Tester si le fichier sélectionné pour la date d'échéance existe déjà
	if ( bWork1 && ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtDejaGenereCurrentExists( ref strPrlvtSepaArg, false ) )
	{
		bWork1 = false;
		szChaineErreurs = szChaineErreurs + "le fichier de prélèvement a été produit.";
		ClassesDAO.CopyLibrary.DialogMess( true, szChaineErreurs, "Sage Gestion Cabinet Experts" );
	}

	if ( bWork1 )
	{
		// The dialog's default date is the month combo end date, and nothing changes unless
		// gbValiderResFrm is true.
		objFrmPrelvtSEPA10.gvDateDefaultVpdFrm = strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth;
		objFrmPrelvtSEPA10.ShowDialog( );

		if ( objFrmPrelvtSEPA10.gbValiderResFrm )
		{
			switch ( objFrmPrelvtSEPA10.gvszCodeTypeSequenceResFrm )
			{
				case "OOFF":
					{
						bThisTypeSEPA = true;
						bBeforeReplaceNewDateInGrid = false;
					}
					break;

				case "FRST":
					{
						bThisTypeSEPA = true;
						bBeforeReplaceNewDateInGrid = false;
					}
					break;

				case "RCUR":
					{
						bThisTypeSEPA = true;
						bBeforeReplaceNewDateInGrid = false;
					}
					break;

				case "FNAL":
					{
						bThisTypeSEPA = true;
						bBeforeReplaceNewDateInGrid = false;
					}
					break;

				// Any code other than the four listed means "all rows": the message asks about
				// every due date, and the loop below replaces the date on each line.
				default:
					{
						bThisTypeSEPA = false;
						bBeforeReplaceNewDateInGrid = true;
					}
					break;
			}

			if ( ! bThisTypeSEPA )
			{
				szChaineMsgBox = "Confirmez-vous la modification de toutes les dates d'échéance ?";
			}
			else
			{
				szChaineMsgBox = "Confirmez-vous la modification des dates d'échéance ";
				szChaineMsgBox = szChaineMsgBox + "ayant le type de séquence ";
				szChaineMsgBox = szChaineMsgBox + ClassesDAO.Library.szEntourerChaineWithApostrophes( ClassesDAO.Missions06.szRenvLibelleTypeSEPAWithCode( objFrmPrelvtSEPA10.gvszCodeTypeSequenceResFrm ) );
				szChaineMsgBox = szChaineMsgBox + Strings.Space( 1 ) + "?";
			}

			// This confirmation defaults to No, and a negative answer leaves the grid as it was.
			if ( ClassesDAO.Library.bDialogMess( true, szChaineMsgBox,
					"Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No ) )
			{
				for ( int lI = 0; lI < strPrlvtSepaArg.grdDataGridEcheances.Rows.Count; lI++ )
				{
					strPrlvtSepaArg.lNoEnregLigne = lI;
					TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne );

					if ( bThisTypeSEPA )
					{
						// The row's type label is converted back to a code through
						// szRenvCodeTypeSEPAWithLibelle before it is compared, so it depends on
						// the grid labels matching what Missions06 knows. Example: choosing "FRST"
						// changes only rows whose label maps to "FRST".
						if ( ClassesDAO.CopyLibrary.szNullVide( objFrmPrelvtSEPA10.gvszCodeTypeSequenceResFrm) ==
								ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.Missions06.szRenvCodeTypeSEPAWithLibelle( strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew ) ) )
						{
							bBeforeReplaceNewDateInGrid = true;
						}
						else
						{
							bBeforeReplaceNewDateInGrid = false;
						}
					}
					else
					{
						bBeforeReplaceNewDateInGrid = true;
					}

					if ( bBeforeReplaceNewDateInGrid )
					{
						// Each matching row is reloaded, changed in the struct and written back
						// whole. Because vDateEcheanceOld is not updated,
						// bLigneModifieeForPrlvtSepaDataGrid still sees these rows as modified.
						strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew = objFrmPrelvtSEPA10.gvDateResultatResFrm;
						TransfertStruOneLinePrlvtSepaOnOneLineDataGrid( ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne );
					}
				}
			}
		}
	}
}

/// <summary>
/// Button-column action: loads the clicked row and opens the selection dialog set to that dossier,
/// the current entity and vlYearPrlvt. The invoice list is printed only after validation, using the
/// dates and entity code returned by the dialog; a cancelled dialog prints nothing.
/// </summary>
public void LancerImprimerListeFacturesOneDossierOnGridPrlvtSepa( ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg, int iColumnIndexArg )
{
	StruEtatListeFacture strEtatListeFacture = new StruEtatListeFacture( ArgumentsDAO, ClassesDAO );
	FrmPriberelLettMiss05 objFrmPriberelLettMiss05 = new FrmPriberelLettMiss05( ArgumentsDAO, ClassesDAO );

	TransfertOneLineOnStruOneLinePrlvtSepa( ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, lRowIndexArg );

	strEtatListeFacture.Initialize();
	strEtatListeFacture.strArg = strPrlvtSepaArg.strArg;
	strEtatListeFacture.vszCodeDossier = strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier;

	objFrmPriberelLettMiss05.gszCodeDossierVpdFrm = strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier;
	objFrmPriberelLettMiss05.gszNomDossierVpdFrm = strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomDossier;
	objFrmPriberelLettMiss05.gbOneDossierVpdFrm = true;
	objFrmPriberelLettMiss05.gvlNoEnregEntVpdFrm = strPrlvtSepaArg.strDosEntite.vlDosNoEnreg;
	objFrmPriberelLettMiss05.gvlYearCurrentVpdFrm = strPrlvtSepaArg.vlYearPrlvt;
	objFrmPriberelLettMiss05.ShowDialog();

	if ( objFrmPriberelLettMiss05.gbValiderResFrm )
	{
		strEtatListeFacture.vDateDebut = objFrmPriberelLettMiss05.gvDateDebutResFrm;
		strEtatListeFacture.vDateFin = objFrmPriberelLettMiss05.gvDateFinResFrm;
		strEtatListeFacture.vszCodeEntiteFrm = objFrmPriberelLettMiss05.gszCodeEntiteResFrm;
		strEtatListeFacture.bImprimerFactureFrm = true;
		strEtatListeFacture.bImprimerEcheancierFrm = true;

		ClassesDAO.ListeFactures01.LancerEtatListeFacturesWithStruEtatListeFacture( ref strEtatListeFacture );
	}
}
#endregion
}
}
