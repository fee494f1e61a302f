/*
 * Shows the budget activity lines of the missions this workstation listed in TempMissions in a
 * 32-column grid, lets the user edit some of them, and writes the edited rows back to
 * BudgetsActivites. Each grid row holds the current "New" values in visible cells and the
 * load-time "Old" twins in hidden cells, so a row carries its own baseline. Data moves recordset →
 * line structure → grid row on load, and grid row → line structure → comparison → SQL on save.
 * Every step goes through the single StruOneLineModifLigPriberelDet held in
 * strPlannCollPriberelArg, and each transfer overwrites it. The column order set at creation is
 * the index contract shared by both transfer methods.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
	/// <summary>
	/// Drives the grid that modifies the yearly/one-off activity lines of a time budget
	/// (BudgetsActivites, one line per mission, activity, periodicity and collaborator): builds its
	/// columns, fills it for the missions of TempMissions, moves one grid row to and from
	/// StruOneLineModifLigPriberelDet, tells a modified row, and saves the modified rows.
	/// Written from its callers (GestionBudgets00, GestionBudgets03, FrmGridGener03, the quote
	/// validation): the cell indices they use are 3 activity, 4 periodicity, 5 collaborator,
	/// 6 minutes, 8 day of the month (right click: dates) and 12 assignment month; the other
	/// columns are laid out here. Each "New" value of the line has its "Old" twin in a hidden column.
	/// </summary>
	public class GestionBudgets01
	{
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Every conversion, SQL fragment, connection and recordset call in this class goes through
		/// the Library, LibraryBdd and CopyLibrary members reached here.
		/// </summary>
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Only stores the two references and opens no connection, so the object can be built
		/// before any database work.
		/// </summary>
		public GestionBudgets01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			//Instanciation...

			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// Appends one column and then takes the last column to style it, so a column's index is
		/// simply its call order in the creation method.
		/// </summary>
		private void AddColonne(ref StruGridGenerForm strGridGenerFormArg, string szNameArg, string szHeaderArg, bool bVisibleArg, bool bReadOnlyArg, int iWidthArg)
		{
			DataGridViewColumn oneColumn;

			strGridGenerFormArg.grdDataGrid.Columns.Add(szNameArg, szHeaderArg);
			oneColumn = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.Columns.Count - 1];
			oneColumn.Visible = bVisibleArg;
			oneColumn.ReadOnly = bReadOnlyArg;
			oneColumn.Width = iWidthArg;
		}

		/// <summary>
		/// Rebuilds the columns. Activity, periodicity, collaborator and day columns are chosen
		/// through dialogs (GestionBudgets00); minutes and assignment month are typed.
		/// </summary>
		public void CreeColonnesTableauGeneriqueForModifPriberel01(ref StruGridGenerForm strGridGenerFormArg, ref StruArg strArgArg, bool bModifiableArg)
		{
			//Permet de creer les colonnes du dataGrid servant de tableau generique pour la modif des activites annuelles/ponctuelles...

			strGridGenerFormArg.grdDataGrid.Rows.Clear();
			// Rows and columns are both emptied, so a repeated call rebuilds the grid from nothing
			// instead of appending another 32 columns.
			strGridGenerFormArg.grdDataGrid.Columns.Clear();
			strGridGenerFormArg.grdDataGrid.MultiSelect = false;
			strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
			strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
			strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;

			// The call order below fixes indices 0 to 31. Columns 0 to 10 and 12 are visible, and
			// 11 and 13 to 31 are hidden. Both transfer methods address cells by these numbers, so
			// moving a line here shifts them all.
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelCodeDossier", "Dossier", true, true, 70);             //0
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNomDossier", "Nom dossier", true, true, 150);         //1
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelMission", "Mission", true, true, 150);                //2
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelActivite", "Activité", true, true, 150);              //3
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelPeriodicite", "Périodicité", true, true, 100);        //4
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelCollaborateur", "Collaborateur", true, true, 120);    //5
			// With bModifiableArg true, only minutes (6), day (8) and month (12) become editable.
			// Every other column is read-only in both cases.
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelTemps", "Temps", true, !bModifiableArg, 60);          //6
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelDateDebut", "Début", true, true, 80);                 //7
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelQuantieme", "Jour", true, !bModifiableArg, 40);       //8
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelDateFin", "Fin", true, true, 80);                     //9
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelMillesime", "Millésime", true, true, 60);             //10
			// This hidden column holds the bool bRensWithNbreMinutesTotales, which the loading
			// code sets to false.
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNbreMinTotales", "NbreMinTotales", false, true, 50);  //11
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelMoisAffect", "Mois", true, !bModifiableArg, 80);      //12
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNoEnregBua", "NoEnregBua", false, true, 50);          //13
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelGuidBua", "GuidBua", false, true, 50);                //14
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNoEnregMis", "NoEnregMis", false, true, 50);          //15
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelCodeProduit", "CodeProduit", false, true, 50);        //16
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelCodeCollabo", "CodeCollabo", false, true, 50);        //17
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNoEnregMbu", "NoEnregMbu", false, true, 50);          //18
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNoEnregCol", "NoEnregCol", false, true, 50);          //19
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNoEnregPrd", "NoEnregPrd", false, true, 50);          //20
			// Columns 21 to 31 keep the values read at load time.
			// bLigneModifieeForModifPriberel01DataGrid compares them with the New cells after they
			// are read back.
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelCodeProduitOld", "CodeProduitOld", false, true, 50);  //21
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelCodeCollaboOld", "CodeCollaboOld", false, true, 50);  //22
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelNoEnregMbuOld", "NoEnregMbuOld", false, true, 50);    //23
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelQuantiemeOld", "QuantiemeOld", false, true, 50);      //24
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelDateDebutOld", "DateDebutOld", false, true, 50);      //25
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelDateFinOld", "DateFinOld", false, true, 50);          //26
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelActiviteOld", "ActiviteOld", false, true, 50);        //27
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelPeriodiciteOld", "PeriodiciteOld", false, true, 50);  //28
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelCollaborateurOld", "CollaborateurOld", false, true, 50); //29
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelTempsOld", "TempsOld", false, true, 50);              //30
			AddColonne(ref strGridGenerFormArg, "coloModifPriberelMoisAffectOld", "MoisOld", false, true, 50);          //31
		}

		/// <summary>
		/// Activity lines of the missions this workstation put in TempMissions (filtered on the
		/// workstation only: the callers fill TempMissions under more than one application code).
		/// </summary>
		private string szRenvQryForTableauGeneriqueForModifPriberel01(ref StruArg strArgArg)
		{
			string szQry;

			// Takes every BudgetsActivites column plus the labels and codes the grid shows, and
			// the mission label and vintage from TempMissions.
			szQry = "Select Bua01.*, Mbu01.mbuLibellePeriodicite, Col01.colCodeCollabo, Col01.colNomCollabo, Prd01.prdCodeProduit, Prd01.prdLibelleProduit, ";
			szQry += " Dos01.dosCodeDossier, Dos01.dosNomDossier, Tmi01.tmiMisLibelle, Tmi01.tmiMisCodeMillesime ";
			szQry += " From BudgetsActivites As Bua01";
			// The inner join keeps only activity lines whose mission is listed in TempMissions.
			// The left joins keep lines with no periodicity, collaborator or product, which then
			// load with empty labels and codes.
			szQry += " Inner Join TempMissions As Tmi01 On (Tmi01.tmiNoEnregMis = Bua01.buaNoEnregMis) ";
			szQry += " Left Join Periodicite As Mbu01 On (Bua01.buaNoEnregMbu = Mbu01.mbuNoEnreg) ";
			szQry += " Left Join Collaborateurs As Col01 On (Bua01.buaNoEnregCol = Col01.colNoEnreg) ";
			szQry += " Left Join Produits As Prd01 On (Bua01.buaNoEnregPrd = Prd01.prdNoEnreg) ";
			// These inner joins drop any line whose mission or folder record cannot be found.
			szQry += " Inner Join Missions As Mis01 On (Mis01.misNoEnreg = Bua01.buaNoEnregMis) ";
			szQry += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) ";
			// The workstation id is passed through szRenvChaineSQL before it is concatenated into
			// the statement.
			szQry += " Where Tmi01.tmiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			// Rows come grouped by folder code, then product code, then record number, and the
			// grid keeps this order.
			szQry += " Order By Dos01.dosCodeDossier, Prd01.prdCodeProduit, Bua01.buaNoEnreg";
			return szQry;
		}

		/// <summary>
		/// Fills the shared line from the recordset's current record and does not move the cursor;
		/// the caller advances it.
		/// </summary>
		private void TransfertOneEnregRcdOnStruModifLigPriberelDet(ADODB.Recordset rcdArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
		{
			//Permet de transferer un enreg du rcd vers la structure de la ligne (New = Old au chargement)

			StruOneLineModifLigPriberelDet strLig = strPlannCollPriberelArg.strOneLineModifLigPriberelDet;

			// The line is reset first, so fields not set below, such as the Old collaborator and
			// product record numbers, keep their initialised values.
			strLig.Initialize();
			// Always false on load, and carried to the hidden column 11.
			strLig.bRensWithNbreMinutesTotales = false;
			strLig.szCodeDossierFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosCodeDossier");
			strLig.szNomDossierFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dosNomDossier");
			strLig.szLibelleMissionFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tmiMisLibelle");
			strLig.szMillesimeMissionFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tmiMisCodeMillesime");
			strLig.vlNoEnregBuaFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnreg");
			strLig.szGuidBuaFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "buaGuid");
			strLig.vlNoEnregMisFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregMis");
			// Each chained assignment sets New and Old to the same value, so a freshly loaded row
			// compares as unmodified until the user edits it.
			strLig.szLibelleActiviteOldFrm = strLig.szLibelleActiviteNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdLibelleProduit");
			strLig.szLibellePeriodiciteOldFrm = strLig.szLibellePeriodiciteNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mbuLibellePeriodicite");
			strLig.szNomCollaborateurOldFrm = strLig.szNomCollaborateurNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colNomCollabo");
			strLig.szCodeProduitOldFrm = strLig.szCodeProduitNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdCodeProduit");
			strLig.szCodeCollaboOldFrm = strLig.szCodeCollaboNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colCodeCollabo");
			strLig.vlNoEnregMbuOldFrm = strLig.vlNoEnregMbuNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregMbu");
			// Only the New record numbers are read for collaborator and product. Change detection
			// for these two goes through the codes in columns 16/17 against 21/22.
			strLig.vlNoEnregColNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregCol");
			strLig.vlNoEnregPrdNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNoEnregPrd");
			strLig.vlNombreMinutesOldFrm = strLig.vlNombreMinutesNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaNombreMinutes");
			strLig.vlQuantiemeOldFrm = strLig.vlQuantiemeNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "buaQuantieme");
			strLig.vDateDebutBudgetOldFrm = strLig.vDateDebutBudgetNewFrm = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "buaDateDebut");
			strLig.vDateFinBudgetOldFrm = strLig.vDateFinBudgetNewFrm = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "buaDateFin");
			// The assignment month is the budget start (GestionBudgets00 sets the dates from the month).
			strLig.vMoisAffectationOldFrm = strLig.vMoisAffectationNewFrm = strLig.vDateDebutBudgetNewFrm;
		}

		/// <summary>
		/// Loads the grid. bCreeColonnesArg rebuilds the columns first; bOuvrirBaseArg opens and
		/// closes the connection here (false when the caller holds it open).
		/// </summary>
		public void ChargerTableauGeneriqueForModifPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruArg strArgArg, bool bCreeColonnesArg, bool bOuvrirBaseArg)
		{
			//Permet de charger les activites a modifier dans le datagrid...

			ADODB.Recordset rcdADO = new ADODB.Recordset();

			// Rebuilding always passes true, so a load that creates columns leaves minutes, day
			// and month editable.
			if (bCreeColonnesArg)
			{
				CreeColonnesTableauGeneriqueForModifPriberel01(ref strGridGenerFormArg, ref strArgArg, true);
			}
			else
			{
				// Without a rebuild, only the rows go, and the existing columns keep their
				// ReadOnly settings.
				strGridGenerFormArg.grdDataGrid.Rows.Clear();
			}

			// bOuvrirBaseArg false means the caller must already have the connection open, since
			// the recordset is opened on it just below.
			if (bOuvrirBaseArg)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI);
			}

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADO, szRenvQryForTableauGeneriqueForModifPriberel01(ref strArgArg), strArgArg);
			// lIndiceLigne is both the target row and the counter. With 3 records, rows 0, 1 and 2
			// are filled and it ends at 3.
			strGridGenerFormArg.lIndiceLigne = 0;
			// An empty result skips MoveFirst and leaves the grid with no rows.
			if (rcdADO.RecordCount > 0)
			{
				rcdADO.MoveFirst();
				while (!rcdADO.EOF)
				{
					TransfertOneEnregRcdOnStruModifLigPriberelDet(rcdADO, ref strPlannCollPriberelArg);
					// The row must exist before the transfer, because that method indexes
					// Rows[lIndiceLigne] directly.
					strGridGenerFormArg.grdDataGrid.Rows.Add();
					TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);
					strGridGenerFormArg.lIndiceLigne += 1;
					rcdADO.MoveNext();
				}
			}
			// The recordset is closed before the connection, which may stay open when the caller
			// holds it.
			rcdADO.Close();

			// Only a connection opened by this call is closed here.
			if (bOuvrirBaseArg)
			{
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			}
		}

		/// <summary>
		/// Writes all 32 cells from the shared line. Minutes and dates are stored as formatted
		/// text, which TransfertOneLineOnStruModifLigPriberelDetDataGrid parses back, so the two
		/// methods must agree on those formats.
		/// </summary>
		public void TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
		{
			//Permet de transferer la structure source vers une ligne cible du datagrid

			StruOneLineModifLigPriberelDet strLig = strPlannCollPriberelArg.strOneLineModifLigPriberelDet;
			DataGridViewCellCollection cells = strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells;

			cells[0].Value = strLig.szCodeDossierFrm;
			cells[1].Value = strLig.szNomDossierFrm;
			cells[2].Value = strLig.szLibelleMissionFrm;
			cells[3].Value = strLig.szLibelleActiviteNewFrm;
			cells[4].Value = strLig.szLibellePeriodiciteNewFrm;
			cells[5].Value = strLig.szNomCollaborateurNewFrm;
			// lNullZero turns a null minutes value into 0 before formatting, so a null that goes
			// through the grid comes back as zero. The change test also applies lNullZero to both
			// sides, so that pair still counts as unchanged.
			cells[6].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strLig.vlNombreMinutesNewFrm));
			cells[7].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strLig.vDateDebutBudgetNewFrm);
			cells[8].Value = strLig.vlQuantiemeNewFrm;
			cells[9].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strLig.vDateFinBudgetNewFrm);
			cells[10].Value = strLig.szMillesimeMissionFrm;
			// A boxed bool is stored here, which is what the reverse method tests for with "is
			// bool".
			cells[11].Value = strLig.bRensWithNbreMinutesTotales;
			cells[12].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strLig.vMoisAffectationNewFrm);
			// Record numbers go into hidden cells as nullable ints. A null leaves the cell empty,
			// and vlCelluleEntier reads it back from there.
			cells[13].Value = strLig.vlNoEnregBuaFrm;
			cells[14].Value = strLig.szGuidBuaFrm;
			cells[15].Value = strLig.vlNoEnregMisFrm;
			cells[16].Value = strLig.szCodeProduitNewFrm;
			cells[17].Value = strLig.szCodeCollaboNewFrm;
			cells[18].Value = strLig.vlNoEnregMbuNewFrm;
			cells[19].Value = strLig.vlNoEnregColNewFrm;
			cells[20].Value = strLig.vlNoEnregPrdNewFrm;
			cells[21].Value = strLig.szCodeProduitOldFrm;
			cells[22].Value = strLig.szCodeCollaboOldFrm;
			cells[23].Value = strLig.vlNoEnregMbuOldFrm;
			cells[24].Value = strLig.vlQuantiemeOldFrm;
			cells[25].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strLig.vDateDebutBudgetOldFrm);
			cells[26].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strLig.vDateFinBudgetOldFrm);
			cells[27].Value = strLig.szLibelleActiviteOldFrm;
			cells[28].Value = strLig.szLibellePeriodiciteOldFrm;
			cells[29].Value = strLig.szNomCollaborateurOldFrm;
			cells[30].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strLig.vlNombreMinutesOldFrm));
			cells[31].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strLig.vMoisAffectationOldFrm);
		}

		/// <summary>
		/// Normalises the cell through the decimal-separator formatter, then converts the text to a
		/// nullable int. It is used for the day of the month and for record numbers.
		/// </summary>
		private int? vlCelluleEntier(object oValueArg)
		{
			return ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(oValueArg), true);
		}

		/// <summary>
		/// Turns a cell into HH:MM text and then into a number of minutes. It reverses the minutes
		/// formatting done when the row is written, for cells 6 and 30.
		/// </summary>
		private int? vlCelluleMinutes(object oValueArg)
		{
			return ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(oValueArg, false, true));
		}

		/// <summary>
		/// Reads every cell back into the shared line and overwrites whatever it held.
		/// EnregistrerDatasForModifPriberel01ForForm calls it for each row before testing the row
		/// for changes.
		/// </summary>
		public void TransfertOneLineOnStruModifLigPriberelDetDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
		{
			//Permet de transferer une ligne source du datagrid vers la structure cible (l'inverse de la precedente)

			StruOneLineModifLigPriberelDet strLig = strPlannCollPriberelArg.strOneLineModifLigPriberelDet;
			DataGridViewCellCollection cells = strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells;

			strLig.szCodeDossierFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[0].Value, true);
			strLig.szNomDossierFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[1].Value, true);
			strLig.szLibelleMissionFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[2].Value, true);
			strLig.szLibelleActiviteNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[3].Value, true);
			strLig.szLibellePeriodiciteNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[4].Value, true);
			strLig.szNomCollaborateurNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[5].Value, true);
			strLig.vlNombreMinutesNewFrm = vlCelluleMinutes(cells[6].Value);
			strLig.vDateDebutBudgetNewFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(cells[7].Value);
			strLig.vlQuantiemeNewFrm = vlCelluleEntier(cells[8].Value);
			strLig.vDateFinBudgetNewFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(cells[9].Value);
			strLig.szMillesimeMissionFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[10].Value, true);
			// Anything other than a boxed bool, including null or text, reads as false.
			strLig.bRensWithNbreMinutesTotales = cells[11].Value is bool && (bool)cells[11].Value;
			strLig.vMoisAffectationNewFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(cells[12].Value);
			strLig.vlNoEnregBuaFrm = vlCelluleEntier(cells[13].Value);
			strLig.szGuidBuaFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[14].Value, true);
			strLig.vlNoEnregMisFrm = vlCelluleEntier(cells[15].Value);
			strLig.szCodeProduitNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[16].Value, true);
			strLig.szCodeCollaboNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[17].Value, true);
			strLig.vlNoEnregMbuNewFrm = vlCelluleEntier(cells[18].Value);
			strLig.vlNoEnregColNewFrm = vlCelluleEntier(cells[19].Value);
			strLig.vlNoEnregPrdNewFrm = vlCelluleEntier(cells[20].Value);
			strLig.szCodeProduitOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[21].Value, true);
			strLig.szCodeCollaboOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[22].Value, true);
			strLig.vlNoEnregMbuOldFrm = vlCelluleEntier(cells[23].Value);
			strLig.vlQuantiemeOldFrm = vlCelluleEntier(cells[24].Value);
			strLig.vDateDebutBudgetOldFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(cells[25].Value);
			strLig.vDateFinBudgetOldFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(cells[26].Value);
			strLig.szLibelleActiviteOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[27].Value, true);
			strLig.szLibellePeriodiciteOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[28].Value, true);
			strLig.szNomCollaborateurOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(cells[29].Value, true);
			strLig.vlNombreMinutesOldFrm = vlCelluleMinutes(cells[30].Value);
			strLig.vMoisAffectationOldFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(cells[31].Value);
		}

		/// <summary>
		/// A row counts as changed when any New/Old pair differs; labels are not compared. Codes go
		/// through szNullVide and Mbu and minutes through lNullZero, so null equals empty or 0. The
		/// day and the dates are compared as nullables, so null against a value counts as a change.
		/// Example: minutes New 90 and Old 60 gives true; New null and Old 0 gives false on that
		/// term.
		/// </summary>
		public bool bLigneModifieeForModifPriberel01DataGrid(ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg)
		{
			//Permet de tester si la ligne en cours a ete modifiee (une valeur New != sa valeur Old)

			StruOneLineModifLigPriberelDet strLig = strOneLineModifLigPriberelDetArg;

			return ClassesDAO.CopyLibrary.szNullVide(strLig.szCodeProduitNewFrm) != ClassesDAO.CopyLibrary.szNullVide(strLig.szCodeProduitOldFrm)
				|| ClassesDAO.CopyLibrary.szNullVide(strLig.szCodeCollaboNewFrm) != ClassesDAO.CopyLibrary.szNullVide(strLig.szCodeCollaboOldFrm)
				|| ClassesDAO.CopyLibrary.lNullZero(strLig.vlNoEnregMbuNewFrm) != ClassesDAO.CopyLibrary.lNullZero(strLig.vlNoEnregMbuOldFrm)
				|| ClassesDAO.CopyLibrary.lNullZero(strLig.vlNombreMinutesNewFrm) != ClassesDAO.CopyLibrary.lNullZero(strLig.vlNombreMinutesOldFrm)
				|| strLig.vlQuantiemeNewFrm != strLig.vlQuantiemeOldFrm
				|| strLig.vDateDebutBudgetNewFrm != strLig.vDateDebutBudgetOldFrm
				|| strLig.vDateFinBudgetNewFrm != strLig.vDateFinBudgetOldFrm
				|| strLig.vMoisAffectationNewFrm != strLig.vMoisAffectationOldFrm;
		}

		/// <summary>
		/// Default values of a line added for a chosen mission (GestionBudgets00): it has no
		/// BudgetsActivites record yet, and its budget runs over the current calendar year.
		/// </summary>
		public void RechVpdForNewLineForModifPriberel01(ref StruPlannCollPriberel strPlannCollPriberelArg)
		{
			// Sets only the record identity, the dates and the month. Every other field keeps what
			// the shared line already held.
			StruOneLineModifLigPriberelDet strLig = strPlannCollPriberelArg.strOneLineModifLigPriberelDet;

			// A null record number becomes 0 through lNullZero at save time, which selects the
			// INSERT branch.
			strLig.vlNoEnregBuaFrm = null;
			strLig.szGuidBuaFrm = null;
			// Based on DateTime.Today, so the start and end depend on the day the line is added.
			strLig.vDateDebutBudgetNewFrm = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(DateTime.Today);
			strLig.vDateFinBudgetNewFrm = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(DateTime.Today);
			// Same rule as on load: the assignment month is the budget start.
			strLig.vMoisAffectationNewFrm = strLig.vDateDebutBudgetNewFrm;
		}

		/// <summary>
		/// Writes every modified row: an UPDATE of its BudgetsActivites record, or an INSERT for a
		/// row that has none yet.
		/// </summary>
		public void EnregistrerDatasForModifPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
		{
			string szSql;
			StruOneLineModifLigPriberelDet strLig;

			// One connection serves all rows and is closed after the loop.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

			// Every row is read back, including rows the user never touched, and only changed rows
			// reach the SQL below.
			for (int lRow = 0; lRow < strGridGenerFormArg.grdDataGrid.Rows.Count; lRow++)
			{
				TransfertOneLineOnStruModifLigPriberelDetDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRow);
				strLig = strPlannCollPriberelArg.strOneLineModifLigPriberelDet;
				// The comparison is made on the values just read from this row's cells.
				if (!bLigneModifieeForModifPriberel01DataGrid(ref strLig))
				{
					continue;
				}

				// A record number of null or 0 means the line has no BudgetsActivites record yet,
				// so it is inserted. Any other number updates that record by buaNoEnreg.
				if (ClassesDAO.CopyLibrary.lNullZero(strLig.vlNoEnregBuaFrm) != 0)
				{
					// No commas are written in this method. The true flag is passed on each value
					// that another value follows, and is left off the last one before WHERE.
					szSql = "UPDATE BudgetsActivites SET ";
					szSql += "buaNombreMinutes = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNombreMinutesNewFrm, true);
					szSql += " buaDateDebut = " + ClassesDAO.Library.szRenvDateSQL(strLig.vDateDebutBudgetNewFrm, true, true);
					szSql += " buaDateFin = " + ClassesDAO.Library.szRenvDateSQL(strLig.vDateFinBudgetNewFrm, true, true);
					szSql += " buaQuantieme = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlQuantiemeNewFrm, true);
					szSql += " buaNoEnregMbu = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregMbuNewFrm, true);
					szSql += " buaNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregPrdNewFrm, true);
					// No flag here, because this is the last SET value before WHERE.
					szSql += " buaNoEnregCol = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregColNewFrm);
					szSql += " WHERE buaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregBuaFrm);
				}
				else
				{
					// The nine listed columns match the nine values appended below, in the same
					// order.
					szSql = "INSERT INTO BudgetsActivites (buaNombreMinutes, buaDateDebut, buaDateFin, buaQuantieme, buaNoEnregMbu, buaNoEnregMis, buaNoEnregPrd, buaNoEnregCol, buaGuid) VALUES (";
					szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNombreMinutesNewFrm, true);
					szSql += ClassesDAO.Library.szRenvDateSQL(strLig.vDateDebutBudgetNewFrm, true, true);
					szSql += ClassesDAO.Library.szRenvDateSQL(strLig.vDateFinBudgetNewFrm, true, true);
					szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlQuantiemeNewFrm, true);
					szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregMbuNewFrm, true);
					// The mission comes from hidden column 15, filled at load or by the caller for
					// an added row.
					szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregMisFrm, true);
					szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregPrdNewFrm, true);
					szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strLig.vlNoEnregColNewFrm, true);
					// A new GUID is made for each inserted row, and the grid's GUID cell is not
					// updated here.
					szSql += ClassesDAO.Library.szRenvChaineSQL(Guid.NewGuid().ToString()) + ")";
				}
				// Each statement is executed on its own as soon as it is built.
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strPlannCollPriberelArg.strArg.strTbaSql);
			}

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
		}

		/// <summary>
		/// After missions were created (TempMissions of this workstation): true when they carry
		/// activity lines to review, so the caller opens the modification grid. bAffMessArg shows
		/// the count found (its meaning is not told by the callers, which all pass false).
		/// </summary>
		public bool bRechIfModifActAnnuellePriberel01AfterCreerMissions(ref StruGridGenerForm strGridGenerFormArg, bool bAffMessArg)
		{
			bool bRenvoi;
			ADODB.Recordset rcdADO = new ADODB.Recordset();

			// Opens and closes its own connection, unlike the load, which can reuse the caller's.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI);
			// Uses the same query as the grid load, so the answer matches what
			// ChargerTableauGeneriqueForModifPriberel01ForForm would show.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADO, szRenvQryForTableauGeneriqueForModifPriberel01(ref strGridGenerFormArg.strArg), strGridGenerFormArg.strArg);
			// True as soon as at least one activity line exists for this workstation's missions.
			bRenvoi = rcdADO.RecordCount > 0;
			if (bAffMessArg)
			{
				// The count comes from the same recordset, before it is closed.
				MessageBox.Show(Convert.ToString(rcdADO.RecordCount) + " activité(s) à vérifier.");
			}
			rcdADO.Close();
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
			return bRenvoi;
		}
	}
}
