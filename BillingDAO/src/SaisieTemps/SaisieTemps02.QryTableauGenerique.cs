/*
 * Builds the SQL that loads one collaborator's production lines for the time-entry grid, then
 * copies the current row of the fetched ADODB recordset into the one-line structure carried by
 * strPlannCollPriberelArg. szRenvQryForTableauGeneriqueSaisieTemps builds the select list,
 * including correlated counts for justifications, linked FM/KM and FD lines, assisted-entry view
 * matches and invoiced lines. It then appends the From/Where/Order tail from
 * szRenvEndOfQrySelectForSaisieTemps, whose filter depends on the grid kind.
 * TransfertOneEnregRcdOnStruOneLineSaisieTemps reads rcdForAff by the column names and aliases of
 * that select, so the two must change together. It derives flags, prices and the justification
 * indicator, and finally calls SetNewValuesToOldValuesOnStruOneLineSaisieTemps.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.MyServices.Internal;
using Microsoft.VisualBasic.FileIO;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {

        /// <summary>
        /// Returns the query tail starting at " From", to which the caller prepends a select list.
        /// With no single day, lines are filtered on the vDateDebut..vDateFin window; with
        /// vDateRechOneDayArg, only that date is kept. bWithOrderByArg appends the ordering clause.
        /// </summary>
        private string szRenvEndOfQrySelectForSaisieTemps(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg, bool bWithOrderByArg = true, DateTime? vDateRechOneDayArg = null)
        {


			string szFilterDate;


			// Both bounds are inclusive. For example, vDateDebut 1 March and vDateFin 31 March
			// keep every line dated 1 to 31 March. A supplied single day replaces the window
			// entirely.
			if (this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateRechOneDayArg)) {


				szFilterDate = " And Pro01.proDate <= ";

				szFilterDate += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGestionSaisieTempsArg.vDateFin);

				szFilterDate += " And Pro01.proDate >= ";

				szFilterDate += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGestionSaisieTempsArg.vDateDebut);

			} else {

				szFilterDate = " And Pro01.proDate = ";

				szFilterDate += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateRechOneDayArg);

			}


			string szQry;


			szQry = " From Production As Pro01 ";

			// All of these joins are inner joins, so a production line without a matching mission
			// view row, dossier, product, category or collaborator is not returned.
			szQry += " Inner Join viewMissions03 As Mis01 On (Mis01.misNoEnreg = Pro01.proNoEnregMis) ";

			szQry += " Inner Join Dossiers As Dos01 On (Mis01.misNoEnregDos = Dos01.dosNoEnreg) ";

			szQry += " Inner Join Produits As Prd01 On (Pro01.proNoEnregPrd = Prd01.prdNoEnreg) ";

			szQry += " Inner Join CategorieFamille As Caf01 On (Pro01.proNoEnregCaf = Caf01.cafNoEnreg) ";

			szQry += " Inner Join Collaborateurs As Col01 On (Pro01.proNoEnregCol = Col01.colNoEnreg) ";

			// The left joins keep lines that have no comment or no lock row; their columns then
			// come back as NULL, which the transfer code reads through the null-tolerant helpers.
			szQry += " LEFT JOIN CommentaireTache As Coa01 ON (Coa01.coaNoEnreg = Pro01.proNoEnregCoa) ";

			// The lock row is matched on month and year only, so any day of a month picks up that
			// month's Verrouillage row. Each matching Verrouillage row yields its own result row.
			szQry += " LEFT JOIN Verrouillage As Ver01 ON (Month(Ver01.verMoisTemps) = Month(Pro01.proDate) ";

			szQry += " And Year(Ver01.verMoisTemps) = Year(Pro01.proDate)) ";

			// The collaborator filter is applied for every grid kind, including Aucun.
			szQry += " Where Col01.colCodeCollabo = ";

			szQry += this.ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.szCodeCollaboBua));


			// Temps keeps TP lines in the date filter. FraisDeboursOnglet keeps the FD lines
			// attached to one time line. FraisDeboursComplet keeps FD lines in the date filter.
			// Aucun adds no category or date condition, so it returns all of the collaborator's
			// lines.
			switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps) {

				case EnumGridSaisieTemps.Temps:

					szQry += " And Caf01.cafCodeCategorie = ";

					szQry += this.ClassesDAO.Library.szRenvChaineSQL("TP");

					szQry += szFilterDate;


					break;


				case EnumGridSaisieTemps.FraisDeboursOnglet:

					szQry += " And Caf01.cafCodeCategorie = ";

					szQry += this.ClassesDAO.Library.szRenvChaineSQL("FD");

					// This case does not append szFilterDate. The parent time line's record
					// number, taken from strOneLineSaisieTemps.vlNoEnregPro, alone selects its FD
					// children, whatever their dates.
					szQry += " And Pro01.proNoEnregProTP = ";

					szQry += this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregPro);


					break;


				case EnumGridSaisieTemps.FraisDeboursComplet:

					szQry += " And Caf01.cafCodeCategorie = ";

					szQry += this.ClassesDAO.Library.szRenvChaineSQL("FD");

					szQry += szFilterDate;


					break;


				// Nothing is appended here, so the built date filter is left unused for this grid
				// kind.
				case EnumGridSaisieTemps.Aucun:

					//RAF


					break;

			}


			// Sorting by date first, then record number, gives the grid its chronological order.
			if (bWithOrderByArg) {

				szQry += " Order by Pro01.proDate, Pro01.proNoEnreg, Mis01.misCodeDossier, ";

				szQry += "Prd01.prdCodeProduit";

			}

						
			return szQry;

		}



		/// <summary>
		/// Public entry point that returns the complete select statement. The tail is built with
		/// its defaults, so it always carries the Order By and uses the date window, never a single
		/// day.
		/// </summary>
		public string szRenvQryForTableauGeneriqueSaisieTemps(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
        {

			// The aliases NbreEnregPrj001, NbreEnregFMKM001, NbreEnregFD001, MaxNoEnregMis001,
			// MaxNoEnregPrd001 and NbreProFacturee0011 are read by name in
			// TransfertOneEnregRcdOnStruOneLineSaisieTemps. Renaming one here requires the same
			// change there. The FM/KM and FD counts look for child lines whose proNoEnregProTP
			// points at this line. Both Max subqueries read the view chosen by
			// bFactActPrevActivation and return NULL when no view row matches. NbreProFacturee0011
			// counts this line or its children when proNoEnregLfa is set. Ver01.verVerrouille is
			// the last column, with no comma, because the tail starts with " From".
			return ("Select Pro01.proNoEnreg, Pro01.proDate, Pro01.proLibelle, Pro01.proNombre, Pro01.proNoEnregLfa" +

							", Pro01.proLigneNonFacturable, Pro01.proGuid, Pro01.proNoEnregMis, Pro01.proNoEnregPrd" +

							", Pro01.proForfaitActivite, Pro01.proQuantiteForfaitActivite" +

							", Pro01.proForfaitFD, Pro01.proNonRevalorisable, Pro01.proPrixVenteTotal" +

							", Pro01.proPrixRevientTotal, Pro01.proJustificatifFM" +

							", Mis01.misNoEnregDos, Mis01.misNoEnregMic, Mis01.misNoEnregMim" +

							", Mis01.grpNoEnregDos, Mis01.grpNoEnreg" +

							", Mis01.grpCodeEntite, Mis01.grpCodeGroupe, Mis01.misCodeDossier" +

							", Mis01.micCodeMission, Mis01.misCodeMillesime" +

							", Mis01.micLibelleMission, Prd01.prdCodeProduit, Prd01.prdLibelleProduit" +

							", Dos01.dosNomDossier, Coa01.coaLibelleCommentaire, Pro01.proLieu" +

							", Prd01.prdCompte, Prd01.prdCodeSectionAnalytique" +

							", (Select Count(*) From ProdJustificatifFM As Prj02 " +

							" Where Prj02.prjNoEnregPro = Pro01.proNoEnreg) As NbreEnregPrj001, " +

							"(Select Count(*) From Production As Pro02 " +

							" Inner Join CategorieFamille As Caf02 On (Caf02.cafNoEnreg = Pro02.proNoEnregCaf) " +

							" Where Pro02.proNoEnregProTP = Pro01.proNoEnreg And Caf02.cafCodeCategorie In (" +

							this.ClassesDAO.Library.szRenvChaineSQL("FM", true) +

							this.ClassesDAO.Library.szRenvChaineSQL("KM") +

							")) As NbreEnregFMKM001, " +

							"(Select Count(*) From Production As Pro02 " +

							" Inner Join CategorieFamille As Caf02 On (Caf02.cafNoEnreg = Pro02.proNoEnregCaf) " +

							" Where Pro02.proNoEnregProTP = Pro01.proNoEnreg And Caf02.cafCodeCategorie = " +

							this.ClassesDAO.Library.szRenvChaineSQL("FD") +

							") As NbreEnregFD001, " +

							"(Select Max(NoEnregMis001) From " +

							this.ClassesDAO.Produits03.szRenvViewNameForSaisieAssisteeTP(strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation) +

							" Where Pro01.proNoEnregMis = NoEnregMis001" +

							") As MaxNoEnregMis001, " +

							"(Select Max(NoEnregPrd001) From " +

							this.ClassesDAO.Produits03.szRenvViewNameForSaisieAssisteeTP(strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation) +

							" Where Pro01.proNoEnregMis = NoEnregMis001 And " +

							"Pro01.proNoEnregPrd= NoEnregPrd001) As MaxNoEnregPrd001, " +

							"(Select Count(*) From Production As Pro04 Where Pro04.proNoEnregLfa Is Not NULL" +

							" And (Pro04.proNoEnregProTP = Pro01.proNoEnreg " +

							" Or Pro04.proNoEnreg = Pro01.proNoEnreg)) As NbreProFacturee0011, " +

							"Ver01.verVerrouille " + 

							this.szRenvEndOfQrySelectForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg));

						
		}


		/// <summary>
		/// Builds the justification folder for one production line from the collaborator's folder,
		/// passed through szRajouteAntiBarre, and the line's GUID, passed through
		/// szEnleverAccoladesOfGUID. Each line therefore has its own folder keyed by its GUID.
		/// </summary>
		private string szRenvPathJustificatifOneLineTemps(ref BillingDAO.ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
		{

			return (this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGestionSaisieTempsArg.szPathDocJustifsOneCollabo) + 

							this.ClassesDAO.CopyLibrary.szEnleverAccoladesOfGUID(strOneLineSaisieTempsArg.vszGuidPro));

					
		}


		/// <summary>
		/// Sets the justification flag from the database through SaisieTemps10, using only the
		/// line's record number. strGestionSaisieTempsArg is not read.
		/// </summary>
		private void SetColumnChkIndicateurJustifsFromSql(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
		{

			// Only the flag on strPlannCollPriberelArg.strOneLineSaisieTemps is written.
			// strOneLineSaisieTempsArg supplies only the record number.
			strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurJustifsNew = 

								this.ClassesDAO.SaisieTemps10.bGetIndicateurJustifsFromSqlOneLineProd(strPlannCollPriberelArg.strArg, 

									strOneLineSaisieTempsArg.vlNoEnregPro);

					
		}

		/// <summary>
		/// Sets the justification flag from disk. It is true only when the collaborator folder
		/// setting is non-empty, the line's folder exists, and that folder holds at least one file.
		/// </summary>
		private void SetColumnChkIndicateurJustifsFromFiles(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
		{

			// The flag is reset first, so every path that does not reach the final assignment
			// leaves it false instead of keeping the previous row's value.
			strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurJustifsNew = false;

			// An empty collaborator folder setting skips all file-system access.
			if (this.ClassesDAO.CopyLibrary.szNullVide(strGestionSaisieTempsArg.szPathDocJustifsOneCollabo) != "") {

				string szPathJustificatifOneLine;

				// The path comes from strPlannCollPriberelArg.strOneLineSaisieTemps. The caller
				// passes that same field as strOneLineSaisieTempsArg, so vszGuidPro must already
				// hold the current row's GUID.
				szPathJustificatifOneLine = 

						this.szRenvPathJustificatifOneLineTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps, 

							ref strGestionSaisieTempsArg);


				//v1.0.0 from szGetJustificationFichiersOneProduction

				if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(szPathJustificatifOneLine)) {

					DirectoryInfo diPathJustifOneLine;

					diPathJustifOneLine = new DirectoryInfo(szPathJustificatifOneLine);

					// GetFiles without a search option lists only files directly in the folder. A
					// folder containing only subfolders leaves the flag false.
					if (diPathJustifOneLine.GetFiles().Length != 0) {

						strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurJustifsNew = true;

					}

				}

			}
			
		}


		/// <summary>
		/// Fills the day name, the day number within the month and the date itself from one date
		/// value. vDateArg is passed unchanged to each helper, including when it is null.
		/// </summary>
		private void SetDateNoJourNomJourNew(ref BillingDAO.ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg, DateTime? vDateArg)
		{

			strOneLineSaisieTempsArg.vszNomJourNew = this.ClassesDAO.Library.szRenvoieJourSemaineDeuxCaract(vDateArg);

			strOneLineSaisieTempsArg.vlNoJourNew = this.ClassesDAO.Library.lRenvoieNoJourInMonth(vDateArg);

			strOneLineSaisieTempsArg.vDateNew = vDateArg;

		}


		/// <summary>
		/// The unit price is the total price divided by the hours. For example, a total of 450 over
		/// 3 hours gives 150. When the hours read as zero through lfNullZero, the unit price is set
		/// to null so that no division by zero occurs.
		/// </summary>
		private void CalcPrixVenteUnitaire(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
		{

			if (this.ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew) != 0) {

				strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireNew = 

						this.ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew) 

						/ this.ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew);
				

			} else {

				strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireNew = null;

			}


		}



		/// <summary>
		/// Copies the recordset's current row into strOneLineSaisieTemps; the recordset is not
		/// moved, so the caller positions it. The order matters. Hours, the forfait FD flag and the
		/// total price are set before CalcPrixVenteUnitaire. vszGuidPro is set before the
		/// file-based justification check. SetNewValuesToOldValuesOnStruOneLineSaisieTemps runs
		/// last, after every New field is filled.
		/// </summary>
		private void TransfertOneEnregRcdOnStruOneLineSaisieTemps(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
		{

			// rcdArg refers to the same recordset as rcdForAff; both names are used below for the
			// same row.
			Recordset rcdArg = strPlannCollPriberelArg.rcdForAff;


			DateTime? vDateTmp;

			string szGuid;


			vDateTmp = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proDate");

			szGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proGuid");


			// The flag is true when the mission appears in the assisted-entry view but the mission
			// and product pair does not. For example, MaxNoEnregMis001 = 12 with MaxNoEnregPrd001
			// NULL gives true. When both are NULL, the result is false.
			if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
				strPlannCollPriberelArg.rcdForAff, "MaxNoEnregMis001")) != 0 
				&& 
				this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
					strPlannCollPriberelArg.rcdForAff, "MaxNoEnregPrd001")) == 0) {

				//v1.0.0 SetProp bChkActNonPrev

				strPlannCollPriberelArg.strOneLineSaisieTemps.bChkActNonPrevNew = true;
				
			} else {

				//v1.0.0 SetProp bChkActNonPrev

				strPlannCollPriberelArg.strOneLineSaisieTemps.bChkActNonPrevNew = false;

			}


			//Ajouté en v1.0.2

			if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
				strPlannCollPriberelArg.rcdForAff, "NbreEnregFMKM001")) != 0) {

				// Set when at least one FM or KM line is attached to this line.
				strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurFM = true;

			} else {

				strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurFM = false;

			}


			//Ajouté en v1.0.2

			if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
				strPlannCollPriberelArg.rcdForAff, "NbreEnregFD001")) != 0) {

				// Set when at least one FD line is attached to this line.
				strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurFD = true;

			} else {

				strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurFD = false;

			}


			//v2.1.4.30 (CleanCode)

			if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
				strPlannCollPriberelArg.rcdForAff, "NbreProFacturee0011")) != 0) {

				// Set when this line itself, or any line attached to it, carries an invoice line
				// number.
				strPlannCollPriberelArg.strOneLineSaisieTemps.bChkLineFMKMFOACLieeFacturee = true;

			} else {

				strPlannCollPriberelArg.strOneLineSaisieTemps.bChkLineFMKMFOACLieeFacturee = false;

			}
			
			// verVerrouille comes from the left join, so it is NULL when the month has no
			// Verrouillage row. The NULL is handed to bRenvBooleanWithInteger as is.
			strPlannCollPriberelArg.strOneLineSaisieTemps.bChkMoisVerrouille = 

				this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
					strPlannCollPriberelArg.rcdForAff, "verVerrouille"));


			// The day name, day number and date are all derived from proDate.
			this.SetDateNoJourNomJourNew(ref strPlannCollPriberelArg.strOneLineSaisieTemps, vDateTmp);

							
			strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "dosNomDossier");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "micLibelleMission");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimeNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "misCodeMillesime");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeActiviteNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "prdCodeProduit");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleActiviteNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "prdLibelleProduit");

			strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "proForfaitActivite"));

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proQuantiteForfaitActivite");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "proLibelle");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proNombre");

			// bChkForfaitFDNew must be set before the switch below, because the FD cases choose
			// their price column from it.
			strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitFDNew = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proForfaitFD"));

			// Temps always takes the sale total. The FD grids take the cost total for forfait FD
			// lines and the sale total otherwise. Aucun takes the sale total.
			switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps) {

				case EnumGridSaisieTemps.Temps:

					strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proPrixVenteTotal");


					break;


				case EnumGridSaisieTemps.FraisDeboursComplet:
				case EnumGridSaisieTemps.FraisDeboursOnglet:

					if (strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitFDNew) {

						strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew = 

							this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proPrixRevientTotal");

					} else {

						strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew = 

							this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proPrixVenteTotal");

					}


					break;

			case EnumGridSaisieTemps.Aucun:

					strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew = 

						this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "proPrixVenteTotal");
					break;

			}


			// Must follow the hours assignment and the switch above, since the unit price is
			// derived from vlfPrixTotalNew and vlfNbreHeuresNew.
			this.CalcPrixVenteUnitaire(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);


			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeEntiteNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "grpCodeEntite");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeGroupeFacturationNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "grpCodeGroupe");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "misCodeDossier");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMissionNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "micCodeMission");



			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregDosEntiteNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "grpNoEnregDos");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregGrpNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "grpNoEnreg");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregDosDossierNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "misNoEnregDos");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMicNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "misNoEnregMic");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMimNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "misNoEnregMim");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNoEnregMis");

			// vlNoEnregPro is also the parent key used by the FraisDeboursOnglet filter when that
			// query is built from this structure.
			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNoEnreg");

			// The GUID is stored here before the justification check below, which builds the
			// folder path from it.
			strPlannCollPriberelArg.strOneLineSaisieTemps.vszGuidPro = szGuid;

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCommentaireFacturationNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "coaLibelleCommentaire");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proLieu");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNoEnregLfa");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPrdNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNoEnregPrd");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszCompteAuxiliaire = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "prdCompte");

			strPlannCollPriberelArg.strOneLineSaisieTemps.vszSectionAnalytique = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "prdCodeSectionAnalytique");



			//Added V2.1.2.0

			strPlannCollPriberelArg.strOneLineSaisieTemps.bChkNonRevalorisableNew = 

				this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(

					this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proNonRevalorisable"));


			// When justifications are kept on disk, the indicator comes from the line's folder.
			// Otherwise it is true if ProdJustificatifFM rows exist for the line or its
			// proJustificatifFM column is set.
			if (!strPlannCollPriberelArg.strSaisieTemps.bStockageJustificatifFMInBddSql) {

				this.SetColumnChkIndicateurJustifsFromFiles(ref strPlannCollPriberelArg, 

							ref strPlannCollPriberelArg.strOneLineSaisieTemps, ref strGestionSaisieTempsArg);

				
			} else {

				//v1.0.0 from szGetJustificationFichiersOneProduction

				if (this.ClassesDAO.CopyLibrary.lNullZero(
					this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "NbreEnregPrj001")) != 0) {

					strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurJustifsNew = true;

				} else if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
					this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "proJustificatifFM"))) {

					strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurJustifsNew = true;

				} else {

					// Neither a stored justification row nor the proJustificatifFM column is
					// present, so the indicator is cleared.
					strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurJustifsNew = false;

				}

			}
			


			//Added V2.1.6

			this.SetNewValuesToOldValuesOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps);
			
		}


	}

}
