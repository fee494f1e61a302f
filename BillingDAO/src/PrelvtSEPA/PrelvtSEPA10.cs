/*
 * Lists the non-archived dossiers of one entity whose two SEPA mandate data sets in
 * DossierCompteClient (the 'Paye' side and the 'GesCab' side) disagree while both IBANs in
 * DossierAutre match, and lets the user copy one side onto the other.
 * ChargerTableauGeneriqueCorrMandatSepa opens the BaseGI connection, rebuilds the grid columns,
 * runs the selection query and fills one grid row per record through
 * AffOneLineInGridCorrMandatSepa. CorrigerDatasMandatSepaCorrMandatSepa is then called for a
 * clicked button cell: it reloads that row's dossier, copies the mandate fields in the direction
 * given by the column, writes them back and redraws the same row. All state is shared through the
 * StruPrlvtSepa structure passed by reference, including the grid, the current row and column
 * indexes and the record structures.
 */
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;

using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;

namespace BillingDAO.PrelvtSEPA
{
	public class PrelvtSEPA10
	{
		#region public accesseurs

		/// <summary>
		/// ArgumentsDAO and ClassesDAO hold the instances given to the constructor; ClassesDAO
		/// supplies every library, database and lookup helper the methods below call.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		private RazStructTables RazStructTables { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		private DataGridView01 DataGridView01 { get; set; }

		#endregion public accesseurs

		#region public LifeCycle

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="myArgumentsDAO"></param>
		/// <param name="myClassesDAO"></param>
		public PrelvtSEPA10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			// The helpers built here live as long as the instance; ReecritAjoutEnreg01 performs
			// the DossierCompteClient update in CorrigerDatasMandatSepaCorrMandatSepa.
			RazStructTables = new RazStructTables();
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		#endregion public LifeCycle

		#region private fonctions une seule utilisation par cette classe

		/// <summary>
		/// Renvoi le text pour le bouton Modif Banque Paye
		/// </summary>
		/// <returns></returns>
		private string szRenvToolTipTextAnpCorrectionBanquePaye()
		{
			// Tooltip for the button column at index 9, whose click copies the GesCab mandate data
			// into the Paye fields.
			return "Cliquer sur le bouton 'Modifier bq vrt paye'\r\npour affecter à la banque \r\n'Banque Virement paye'\r\nles données mandat SEPA de la banque \r\n'Banque Gestion Cabinet'.\r\nAucune confirmation n'est demandée.";
		}

		/// <summary>
		/// Renvoi le text pour le bouton Modif Banque GesCab
		/// </summary>
		/// <returns></returns>
		private string szRenvToolTipTextAnpCorrectionBanqueGesCab()
		{
			// Tooltip for the button column at index 14, whose click copies the Paye mandate data
			// into the GesCab fields.
			return "Cliquer sur le bouton 'Modifier bq gest cab'\r\npour affecter à la banque \r\n'Banque Gestion Cabinet'\r\nles données mandat SEPA de la banque \r\n'Banque Virement paye'.\r\nAucune confirmation n'est demandée.";
		}

		/// <summary>
		/// Creation des entêtes de colonnes du tableau des dossiers à corriger
		/// </summary>
		/// <param name="strPrlvtSepaArg"></param>
		private void CreeColonnesTableauCorrMandatSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// The column positions set here are what the rest of the class relies on:
			// AffOneLineInGridCorrMandatSepa writes cells by index 0 to 15, and
			// CorrigerDatasMandatSepaCorrMandatSepa reads the dossier code at index 1 and tells
			// the two buttons apart by indexes 9 and 14, so inserting or reordering a column
			// shifts all of them.
			DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
			DataGridViewButtonColumn boutonAction = new DataGridViewButtonColumn();

			// Clearing rows and columns first lets a reload rebuild the grid without duplicating
			// columns; with user row adding off, row indexes then start at 0 and match the line
			// counter.
			strPrlvtSepaArg.grdDataGridCorr.Rows.Clear();
			strPrlvtSepaArg.grdDataGridCorr.Columns.Clear();
			strPrlvtSepaArg.grdDataGridCorr.MultiSelect = true;
			strPrlvtSepaArg.grdDataGridCorr.AllowUserToAddRows = false;
			strPrlvtSepaArg.grdDataGridCorr.AllowUserToDeleteRows = false;
			strPrlvtSepaArg.grdDataGridCorr.AllowUserToOrderColumns = false;
			strPrlvtSepaArg.grdDataGridCorr.AllowUserToResizeRows = false;
			strPrlvtSepaArg.grdDataGridCorr.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			strPrlvtSepaArg.grdDataGridCorr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			strPrlvtSepaArg.grdDataGridCorr.ScrollBars = ScrollBars.Both;

			// Each Columns.Add appends, so the index read back right after equals the number of
			// columns added before it.
			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloNomDossier", "Dossier");
			DataGridViewColumn columnNom = strPrlvtSepaArg.grdDataGridCorr.Columns[0];
			columnNom.Visible = true;
			columnNom.ReadOnly = true;
			columnNom.Width = 170;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloCodeDossier", "Code dossier");
			DataGridViewColumn columnCode = strPrlvtSepaArg.grdDataGridCorr.Columns[1];
			columnCode.Visible = true;
			columnCode.ReadOnly = true;
			columnCode.Width = 70;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloCodePostal", "Code postal");
			DataGridViewColumn columnCp = strPrlvtSepaArg.grdDataGridCorr.Columns[2];
			columnCp.Visible = true;
			columnCp.ReadOnly = true;
			columnCp.Width = 55;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloVille", "Ville");
			DataGridViewColumn columnVille = strPrlvtSepaArg.grdDataGridCorr.Columns[3];
			columnVille.Visible = true;
			columnVille.ReadOnly = true;
			columnVille.Width = 90;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloBanqueDossier", "Banque dossier");
			DataGridViewColumn columnPriberelDos = strPrlvtSepaArg.grdDataGridCorr.Columns[4];
			columnPriberelDos.Visible = true;
			columnPriberelDos.ReadOnly = true;
			columnPriberelDos.Width = 120;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloRUMVirementPaye", "IBAN bq vrt paye");
			DataGridViewColumn columnIbanPaye = strPrlvtSepaArg.grdDataGridCorr.Columns[5];
			columnIbanPaye.Visible = true;
			columnIbanPaye.ReadOnly = true;
			columnIbanPaye.Width = 120;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloRUMVirementPaye", "RUM bq vrt paye");
			DataGridViewColumn columnRumPaye = strPrlvtSepaArg.grdDataGridCorr.Columns[6];
			columnRumPaye.Visible = true;
			columnRumPaye.ReadOnly = true;
			columnRumPaye.Width = 120;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloDateSignatureSEPAPaye", "Date signature bq vrt paye");
			DataGridViewColumn columnDsigPaye = strPrlvtSepaArg.grdDataGridCorr.Columns[7];
			columnDsigPaye.Visible = true;
			columnDsigPaye.ReadOnly = true;
			columnDsigPaye.Width = 90;

			// The one-off mandate flag columns are the only non-button columns left editable;
			// their cells receive booleans from bRenvBooleanWithInteger.
			check = new DataGridViewCheckBoxColumn();
			check.HeaderText = "Mandat ponctuel bq vrt paye";
			check.Name = "coloChkMandatPonctuelPaye";
			strPrlvtSepaArg.grdDataGridCorr.Columns.Add(check);
			DataGridViewColumn mpoPaye = strPrlvtSepaArg.grdDataGridCorr.Columns[8];
			mpoPaye.Visible = true;
			mpoPaye.ReadOnly = false;
			mpoPaye.Width = 80;

			// UseColumnTextForButtonValue makes every cell of the column show "...", which is why
			// no value is ever written at index 9 or 14.
			boutonAction = new DataGridViewButtonColumn();
			boutonAction.HeaderText = "Modifier bq vrt paye";
			boutonAction.Name = "coloPriberelButtonModifDatasPaye";
			boutonAction.UseColumnTextForButtonValue = true;
			boutonAction.FlatStyle = FlatStyle.System;
			boutonAction.CellTemplate.Style.BackColor = Color.Honeydew;
			boutonAction.Text = "...";
			strPrlvtSepaArg.grdDataGridCorr.Columns.Add(boutonAction);
			DataGridViewColumn buttonAction = strPrlvtSepaArg.grdDataGridCorr.Columns[9];
			buttonAction.Visible = true;
			buttonAction.ReadOnly = false;
			buttonAction.Width = 50;
			buttonAction.ToolTipText = szRenvToolTipTextAnpCorrectionBanquePaye();

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloRUMVirementPaye", "IBAN bq gest cab");
			DataGridViewColumn columnIbanGesCab = strPrlvtSepaArg.grdDataGridCorr.Columns[10];
			columnIbanGesCab.Visible = true;
			columnIbanGesCab.ReadOnly = true;
			columnIbanGesCab.Width = 120;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloRUMGestionCabinet", "RUM bq gest cab");
			DataGridViewColumn columnRumGesCab = strPrlvtSepaArg.grdDataGridCorr.Columns[11];
			columnRumGesCab.Visible = true;
			columnRumGesCab.ReadOnly = true;
			columnRumGesCab.Width = 120;

			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloDateSignatureSEPAGesCab", "Date signature bq gest cab");
			DataGridViewColumn columnDsigGesCab = strPrlvtSepaArg.grdDataGridCorr.Columns[12];
			columnDsigGesCab.Visible = true;
			columnDsigGesCab.ReadOnly = true;
			columnDsigGesCab.Width = 90;

			check = new DataGridViewCheckBoxColumn();
			check.HeaderText = "Mandat ponctuel bq gest cab";
			check.Name = "coloChkMandatPonctuelGesCab";
			strPrlvtSepaArg.grdDataGridCorr.Columns.Add(check);
			DataGridViewColumn mpoGesCab = strPrlvtSepaArg.grdDataGridCorr.Columns[13];
			mpoGesCab.Visible = true;
			mpoGesCab.ReadOnly = false;
			mpoGesCab.Width = 80;

			boutonAction = new DataGridViewButtonColumn();
			boutonAction.HeaderText = "Modifier bq gest cab";
			boutonAction.Name = "coloPriberelButtonModifDatasGesCab";
			boutonAction.UseColumnTextForButtonValue = true;
			boutonAction.FlatStyle = FlatStyle.System;
			boutonAction.CellTemplate.Style.BackColor = Color.Honeydew;
			boutonAction.Text = "...";
			strPrlvtSepaArg.grdDataGridCorr.Columns.Add(boutonAction);
			DataGridViewColumn buttonActionGesCab = strPrlvtSepaArg.grdDataGridCorr.Columns[14];
			buttonActionGesCab.Visible = true;
			buttonActionGesCab.ReadOnly = false;
			buttonActionGesCab.Width = 50;
			buttonActionGesCab.ToolTipText = szRenvToolTipTextAnpCorrectionBanqueGesCab();

			// Hidden column 15 keeps the dossier record number with each row without showing it.
			strPrlvtSepaArg.grdDataGridCorr.Columns.Add("coloDosNoEnreg", "dosNoEnreg");
			DataGridViewColumn coloNoEnreg = strPrlvtSepaArg.grdDataGridCorr.Columns[15];
			coloNoEnreg.Visible = false;
			coloNoEnreg.ReadOnly = true;
		}

		/// <summary>
		/// Renvoi la requete SQL pour les dossiers à corriger
		/// </summary>
		/// <returns></returns>
		private string szRenvQryForCorrMandatSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// A dossier is listed when it has a DossierCompteClient row for the entity in
			// strDosEntite, its two IBANs are equal, and its mandate number, one-off flag or
			// signature date differs between the Paye and GesCab sides. IsNull maps missing text
			// to '' and missing flags to 0, so 'ABC' against NULL counts as different while NULL
			// against '' does not. Dates get explicit null tests because <> with a NULL operand is
			// never true. Through the LEFT JOIN, a dossier with no DossierAutre row has both IBANs
			// mapped to '' and passes the IBAN test.
			return
				"Select Dos01.*, Dcc01.*, Dod01.* " +
				"From Dossiers As Dos01 " +
				"LEFT JOIN dbo.DossierAutre As Dod01 ON (Dod01.dodNoEnregDos = Dos01.dosNoEnreg) " +
				"Inner Join DossierCompteClient As Dcc01 " +
				"On (Dcc01.dccNoEnregDosDossier = Dos01.dosNoEnreg And " +
				"Dcc01.dccNoEnregDosEntite = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strDosEntite.vlDosNoEnreg, false) + ")" +
				" Where IsNull(Dod01.dodIBANNonFormateDossier, '') = " +
				"IsNull(Dod01.dodIBANNonFormateDossierGesCab, '') And (" +
				"IsNull(Dcc01.dccNumeroMandatSEPAGesCab, '') <> IsNull(Dcc01.dccNumeroMandatSEPAPaye, '') Or " +
				"IsNull(Dcc01.dccMandatPonctuelSEPAGesCab, 0) <> IsNull(Dcc01.dccMandatPonctuelSEPAPaye, 0) Or " +
				"((Dcc01.dccDateSignatureSEPAGesCab Is Null And Dcc01.dccDateSignatureSEPAPaye Is Not NULL) Or " +
				"(Dcc01.dccDateSignatureSEPAGesCab Is Not Null And Dcc01.dccDateSignatureSEPAPaye Is NULL) Or " +
				"(Dcc01.dccDateSignatureSEPAGesCab <> Dcc01.dccDateSignatureSEPAPaye)) " +
				") And IsNull(Dos01.dosArchive, 0) = 0 " +
				" Order by Dos01.dosNomDossier, Dos01.dosCodeDossier";
		}

		/// <summary>
		/// Renvoi le nom du banque du dossier
		/// </summary>
		/// <returns></returns>
		private string szRenvNomBanqueDossierCorrMandatSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			string szBanqueDossier = "";

			// When the dossier holds no bank information of its own, the code "PAYE" is used
			// instead, so the column shows the label looked up for that code.
			if(Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodInformationsBancaires)) > 0)
			{
				szBanqueDossier = strPrlvtSepaArg.strDodDossier.vszDodInformationsBancaires;
			}
			else
			{
				szBanqueDossier = "PAYE";
			}
			return ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(szBanqueDossier);
		}

		/// <summary>
		/// Renseigne une ligne dans le tableau des corrections à apporter
		/// </summary>
		/// <param name="strPrlvtSepaArg"></param>
		private void AffOneLineInGridCorrMandatSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// Writes into the row whose index is lNoLineCorrMandatSepa, which must already exist;
			// strDosDossier, strDodDossier and strDcc must hold the dossier to show. Button
			// indexes 9 and 14 are skipped since they display their column text.
			strPrlvtSepaArg.grdDataGridCorr[0, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = strPrlvtSepaArg.strDosDossier.vszDosNomDossier;
			strPrlvtSepaArg.grdDataGridCorr[1, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = strPrlvtSepaArg.strDosDossier.vszDosCodeDossier;
			strPrlvtSepaArg.grdDataGridCorr[2, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = strPrlvtSepaArg.strDosDossier.vszDosCodePostal;
			strPrlvtSepaArg.grdDataGridCorr[3, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = strPrlvtSepaArg.strDosDossier.vszDosVille;
			strPrlvtSepaArg.grdDataGridCorr[4, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = szRenvNomBanqueDossierCorrMandatSepa(ref strPrlvtSepaArg);
			// The stored IBAN goes through szNullVide, then is decrypted by szDecrypteChaineCoala,
			// then grouped with spaces for display.
			strPrlvtSepaArg.grdDataGridCorr[5, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodIBANNonFormateDossier)));
			strPrlvtSepaArg.grdDataGridCorr[6, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye;
			strPrlvtSepaArg.grdDataGridCorr[7, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAPaye);
			// The integer one-off flag is turned into a boolean so the checkbox cell can show it.
			strPrlvtSepaArg.grdDataGridCorr[8, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strDcc.viDccMandatPonctuelSEPAPaye);
			strPrlvtSepaArg.grdDataGridCorr[10, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodIBANNonFormateDossierGesCab)));
			strPrlvtSepaArg.grdDataGridCorr[11, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab;
			strPrlvtSepaArg.grdDataGridCorr[12, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAGesCab);
			strPrlvtSepaArg.grdDataGridCorr[13, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strDcc.viDccMandatPonctuelSEPAGesCab);
			// The record number is stored as text in the hidden column 15.
			strPrlvtSepaArg.grdDataGridCorr[15, strPrlvtSepaArg.lNoLineCorrMandatSepa].Value =
					ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strPrlvtSepaArg.strDosDossier.vlDosNoEnreg));
		}

		#endregion private fonctions utilisées uniquement dans cette classe

		#region public

		/// <summary>
		/// Chargement du tableau Generique
		/// </summary>
		/// <param name="strPrlvtSepaArg"></param>
		public void ChargerTableauGeneriqueCorrMandatSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			ADODB.Recordset priberelRsAdo = new ADODB.Recordset();
	
			// Opens the BaseGI connection used by the recordset below; it is closed again at the
			// end of this method.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			// Columns are built before any record is read, so Rows.Add below creates rows with all
			// sixteen cells.
			this.CreeColonnesTableauCorrMandatSepa(ref strPrlvtSepaArg);

			string szQry = szRenvQryForCorrMandatSepa(ref strPrlvtSepaArg);

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(priberelRsAdo, szQry, strPrlvtSepaArg.strArg);
			// Rows are filled only when the recordset reports a positive RecordCount; the loop
			// then runs until EOF.
			if(priberelRsAdo.RecordCount > 0)
			{
				priberelRsAdo.MoveFirst();
				bool boolStop = false;
				strPrlvtSepaArg.lNoLineCorrMandatSepa = 0;
				while(boolStop == false)
				{
					if(!priberelRsAdo.EOF)
					{
						// The row is added before filling: with rows cleared and user row adding
						// off, the new row's index equals lNoLineCorrMandatSepa, the target of
						// AffOneLineInGridCorrMandatSepa. Example: the third record finds the
						// counter at 2 and fills row 2.
						strPrlvtSepaArg.grdDataGridCorr.Rows.Add();
						// The three structures are filled from the same current record; all three
						// are read by AffOneLineInGridCorrMandatSepa, so none can be dropped or
						// moved after it.
						ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(priberelRsAdo, strPrlvtSepaArg.strDodDossier);
						ClassesDAO.RensStructTables.RensStruTableDossiers(priberelRsAdo, strPrlvtSepaArg.strDosDossier);
						ClassesDAO.RensStructTables.RensStruTableDossierCompteClient(priberelRsAdo, strPrlvtSepaArg.strDcc);
						AffOneLineInGridCorrMandatSepa(ref strPrlvtSepaArg);
						priberelRsAdo.MoveNext();
						// Incremented after each row, so when the loop ends the counter equals the
						// number of rows added.
						strPrlvtSepaArg.lNoLineCorrMandatSepa++;
					}
					else
					{
						boolStop = true;
					}
				}
			}
			// The recordset is closed before the connection it was opened on.
			priberelRsAdo.Close();
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);

			// The message is keyed to the line counter, which is 0 when the loop added no row.
			if(strPrlvtSepaArg.lNoLineCorrMandatSepa == 0)
				ClassesDAO.CopyLibrary.DialogMess(true, "Aucun dossier non archivé n'a de données mandat SEPA à corriger.", "Sage Gestion Cabinet Experts");
		}

		/// <summary>
		/// Correction des données dans la table DossierCompteClient
		/// </summary>
		/// <param name="strPrlvtSepaArg"></param>
		public void CorrigerDatasMandatSepaCorrMandatSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// The caller must set lNoLineCorrMandatSepa and lNoColCorrMandatSepa to the clicked
			// row and column before calling.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			// The modified flag is set on entry, before the column is checked.
			strPrlvtSepaArg.bDatasMandatsSepaModified = true;
			// The dossier code is read as text from column 1 of the clicked row and stored in the
			// structure before the two PrelvtSEPA08 lookups, which receive that structure.
			strPrlvtSepaArg.szCodeDossierForRUM = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPrlvtSepaArg.grdDataGridCorr.Rows[strPrlvtSepaArg.lNoLineCorrMandatSepa].Cells[1].Value, true);
			ClassesDAO.PrelvtSEPA08.RechDatasForOneDossierRUMSepa(ref strPrlvtSepaArg);
			ClassesDAO.PrelvtSEPA08.RechDatasOnDccForOneDossierRUMSepa(ref strPrlvtSepaArg);

			// Column 9, the 'Modifier bq vrt paye' button, copies the GesCab number, signature
			// date and one-off flag into the Paye fields; column 14 copies the Paye fields into
			// GesCab. Any other column leaves strDcc as loaded.
			switch(strPrlvtSepaArg.lNoColCorrMandatSepa)
			{
				//Mandat Gestion Cabinet --> Paye
				case 9:
					strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye = strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab;
					strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAPaye = strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAGesCab;
					strPrlvtSepaArg.strDcc.viDccMandatPonctuelSEPAPaye = strPrlvtSepaArg.strDcc.viDccMandatPonctuelSEPAGesCab;
					break;

				//Mandat Paye --> Gestion Cabinet
				case 14:
					strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab = strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye;
					strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAGesCab = strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAPaye;
					strPrlvtSepaArg.strDcc.viDccMandatPonctuelSEPAGesCab = strPrlvtSepaArg.strDcc.viDccMandatPonctuelSEPAPaye;
					break;
			}

			// Writes the updated strDcc back to DossierCompteClient.
			ReecritAjoutEnreg01.bUpdateEnregTableDossierCompteClient(ref strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strDcc);
			// Rereading after the write makes the redrawn row show the stored values. The row
			// stays in the grid even though both sides now match; it drops out only on the next
			// load, since the query then no longer selects it.
			ClassesDAO.PrelvtSEPA08.RechDatasOnDccForOneDossierRUMSepa(ref strPrlvtSepaArg);
			this.AffOneLineInGridCorrMandatSepa(ref strPrlvtSepaArg);
			// Closes the connection opened at the start of this method.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
		}

		#endregion public
	}
}
