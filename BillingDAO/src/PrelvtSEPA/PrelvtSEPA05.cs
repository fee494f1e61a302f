/*
 * Loads the SEPA debit lines linked to one header record and copies each line to three places: a
 * grid row, a working line structure, and rows in two temporary tables.
 * LancerReadDatasInPsePslXmlSepa opens the SQL Server base, deletes earlier temporary rows for the
 * application code, and prepares the two destination recordsets. It reads lines only when
 * bRensDatasPseFromStruOneLinePrlvtSepaFiles returns true, then closes everything. ReadEnregInPse
 * walks the lines in order, and for each one calls AddEnregInTimAndTir, then
 * TransfertOneEnregRcdPslOnStruOneLinePrlvtSepa, then the grid copy in PrelvtSEPA02. All state
 * travels in the single ref StruPrlvtSepa, so the counters lNoEnregTim and lIndiceLigne carry over
 * from one call to the next.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;
using Database = CalneLia.BillingCore.Database;
using System.Windows.Forms;

namespace BillingDAO.PrelvtSEPA
{
	public class PrelvtSEPA05
	{
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

		/// <summary>
		/// Builds the helper objects once, passing each one the same arguments and class objects
		/// that this instance keeps.
		/// </summary>
		public PrelvtSEPA05(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RazStructTables = new RazStructTables();
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Copies the current PrlvtSepaLigne structure (strPsl) into the header-history fields and
		/// into strOneLinePrlvtSepa. It must run after strPsl is filled and after
		/// AddEnregInTimAndTir, because it reads lNoEnregTim from the structure.
		/// </summary>
		private void TransfertOneEnregRcdPslOnStruOneLinePrlvtSepa(ref BillingDAO.ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			strPrlvtSepaArg.strDatasEnteteHistoSepa.vszIBANNonFormate = strPrlvtSepaArg.strPsl.vszPslIbanNonFormateEntite;
			// The entity IBAN is stored twice: raw, and formatted with spaces by RibIban for
			// display.
			strPrlvtSepaArg.strDatasEnteteHistoSepa.vszIBANFormate = this.ClassesDAO.RibIban.szFormateIBANWithSpace(strPrlvtSepaArg.strPsl.vszPslIbanNonFormateEntite);
			strPrlvtSepaArg.strDatasEnteteHistoSepa.vszCodeBIC = strPrlvtSepaArg.strPsl.vszPslCodeBicEntite;
			// Line numbers are 1-based while the index is 0-based: lIndiceLigne 0 gives vlNoLigne
			// 1, and lIndiceLigne 4 gives 5.
			strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne = strPrlvtSepaArg.lIndiceLigne + 1;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomDossier = strPrlvtSepaArg.strPsl.vszPslNameDossier;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew = strPrlvtSepaArg.strPsl.vPslReqdColltnDt;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomBanque = strPrlvtSepaArg.strPsl.vszPslNomBanqueDossier;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANFormate = this.ClassesDAO.RibIban.szFormateIBANWithSpace(strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier);
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeBIC = strPrlvtSepaArg.strPsl.vszPslCodeBicDossier;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew = strPrlvtSepaArg.strPsl.vszPslInstrId;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew = strPrlvtSepaArg.strPsl.vlfPslMontantEcheance;
			// The stored sequence-type code is turned into its label by Missions06, so the line
			// holds the label and not the code.
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew = this.ClassesDAO.Missions06.szRenvLibelleTypeSEPAWithCode(strPrlvtSepaArg.strPsl.vszPslTypeSequenceSepa);
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroPiece = strPrlvtSepaArg.strPsl.vszPslNumeroPiece;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA = strPrlvtSepaArg.strPsl.vszPslMndtId;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA = strPrlvtSepaArg.strPsl.vPslDtOfSgntr;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszReferenceEcheance = strPrlvtSepaArg.strPsl.vszPslPmtInfId;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier = strPrlvtSepaArg.strPsl.vszPslCodeDossier;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodePaysIBAN = strPrlvtSepaArg.strPsl.vszPslCtryDossier;

			// Each Old field is set equal to its New field, so a freshly loaded line starts with
			// no difference between them. These copies must follow the New assignments above them.
			strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceOld = strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceOld = strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceOld = strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew;

			strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPAOld = strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew;

			strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANNonFormate = strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszMotifPrelevementPrlvt = strPrlvtSepaArg.strPsl.vszPslUstrd;

			strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac = strPrlvtSepaArg.strPsl.vlPslNoEnregFac;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFac = strPrlvtSepaArg.strPsl.vszPslRefGuidFac;
			
			strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae = strPrlvtSepaArg.strPsl.vlPslNoEnregFae;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFae = strPrlvtSepaArg.strPsl.vszPslRefGuidFae;

			// Links the line to the temporary-table record number that AddEnregInTimAndTir has
			// just assigned.
			strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregTim = strPrlvtSepaArg.lNoEnregTim;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregPsl = strPrlvtSepaArg.strPsl.vlPslNoEnreg;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregPse = strPrlvtSepaArg.strPse.vlPseNoEnreg;

			// The integer flag is converted to a boolean: true gives the state "H", false gives
			// "C".
			if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strPsl.viPslPrelevementHorsFacture))
			{
				strPrlvtSepaArg.strOneLinePrlvtSepa.vszEtatFacture = "H";
			}
			else
			{
				strPrlvtSepaArg.strOneLinePrlvtSepa.vszEtatFacture = "C";
			}

			strPrlvtSepaArg.strOneLinePrlvtSepa.vDateFacture = strPrlvtSepaArg.strPsl.vPslDateFacture;

			strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = strPrlvtSepaArg.strPsl.viPslAmdmntInd;
			strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId = strPrlvtSepaArg.strPsl.viPslAmdmntIndPrvtId;
			strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForEntite = strPrlvtSepaArg.strPsl.viPslFirstSendingForEntite;
			strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForCustomer = strPrlvtSepaArg.strPsl.viPslFirstSendingForCustomer;
			strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat = strPrlvtSepaArg.strPsl.viPslFirstSendingForMandat;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszOrgnlMndtId = strPrlvtSepaArg.strPsl.vszPslOrgnlMndtId;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszNameEntiteOld = strPrlvtSepaArg.strPsl.vszPslNameEntiteOld;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszIdentifiantCreancierSepaEntiteOld = strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntiteOld;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszICSEntiteOldSchmeNmPrtry = strPrlvtSepaArg.strPsl.vszPslICSEntiteOldSchmeNmPrtry;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszIbanNonFormateDossierOld = strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossierOld;
			strPrlvtSepaArg.strOneLinePrlvtSepa.vszChgtCodeBICDossier = strPrlvtSepaArg.strPsl.vszPslChgtCodeBICDossier;

			// The inner if takes the first else and the outer if takes the second. The flag is
			// true only when PrelvtSEPA02 reports an amendment for the line and
			// viPslAmendementAnnule converts to false. Every other combination gives false.
			if (this.ClassesDAO.PrelvtSEPA02.bPrlvtSepaOneLineEcheanceWithAmendement(ref strPrlvtSepaArg.strOneLinePrlvtSepa))
				if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strPsl.viPslAmendementAnnule))
				{
					strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew = false;
				}
				else
				{
					strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew = true;
				}
			else
			{
				strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew = false;
			}

			// The Old flag mirrors New, for the same reason as the Old amount and date fields
			// above.
			strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementOld = strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew;
		}

		/// <summary>
		/// Writes one row into each of the two temporary tables for the current line. Both rows
		/// share the same record number, which ties them to each other.
		/// </summary>
		private void AddEnregInTimAndTir(ref BillingDAO.ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// Clears both structures first, so values from the previous line cannot leak into this
			// one.
			this.RazStructTables.RazStruTableTempImportMP100(strPrlvtSepaArg.strTim);

			this.RazStructTables.RazStruTableTempRIB(strPrlvtSepaArg.strTir);

			// The counter rises by one on each call, so successive lines get consecutive numbers,
			// for example 5 and then 6.
			strPrlvtSepaArg.lNoEnregTim = strPrlvtSepaArg.lNoEnregTim + 1;

			strPrlvtSepaArg.strTim.vszTimNoPoste = strPrlvtSepaArg.strArg.GetUserIdCoalaFrm();
			strPrlvtSepaArg.strTim.vszTimCodeApplication = strPrlvtSepaArg.vszCodeApplicationForTim;
			strPrlvtSepaArg.strTim.vlTimNoEnreg = strPrlvtSepaArg.lNoEnregTim;

			strPrlvtSepaArg.strTim.vTimFacDateFacture = strPrlvtSepaArg.strPsl.vPslDateFacture;
			strPrlvtSepaArg.strTim.vszTimNumeroPiece = strPrlvtSepaArg.strPsl.vszPslNumeroPiece;
			strPrlvtSepaArg.strTim.vszTimReferenceEcheanceSepa = strPrlvtSepaArg.strPsl.vszPslPmtInfId;
			strPrlvtSepaArg.strTim.vszTimTypeSEPANew = this.ClassesDAO.Missions06.szRenvLibelleTypeSEPAWithCode(strPrlvtSepaArg.strPsl.vszPslTypeSequenceSepa);
			strPrlvtSepaArg.strTim.vTimDateEcheance = strPrlvtSepaArg.strPsl.vPslReqdColltnDt;
			strPrlvtSepaArg.strTim.vszTimLibelleEcheanceNew = strPrlvtSepaArg.strPsl.vszPslInstrId;
			strPrlvtSepaArg.strTim.vlfTimMontantDebit = strPrlvtSepaArg.strPsl.vlfPslMontantEcheance;
			strPrlvtSepaArg.strTim.vszTimLibelleDossier = strPrlvtSepaArg.strPsl.vszPslNameDossier;
			strPrlvtSepaArg.strTim.vszTimCodeDossier = strPrlvtSepaArg.strPsl.vszPslCodeDossier;

			// Adds a new record, fills its fields from strTim, then updates it. The fill has to
			// happen between the add and the update.
			this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTim, strPrlvtSepaArg.strArg);

			this.ClassesDAO.RensEnregTables01.RensEnregTableTempImportMP100(ref strPrlvtSepaArg.strRcdDestTim.rcdDest, ref strPrlvtSepaArg.strTim);

			this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTim, strPrlvtSepaArg.strArg);

			// The second row reuses the same user id, application code and record number as the
			// first, then the same add, fill and update sequence is applied.
			strPrlvtSepaArg.strTir.vszTirNoPoste = strPrlvtSepaArg.strArg.GetUserIdCoalaFrm();
			strPrlvtSepaArg.strTir.vszTirCodeApplication = strPrlvtSepaArg.vszCodeApplicationForTim;
			strPrlvtSepaArg.strTir.vlTirNoEnreg = strPrlvtSepaArg.lNoEnregTim;

			strPrlvtSepaArg.strTir.vszTirNumeroMandatSEPA = strPrlvtSepaArg.strPsl.vszPslMndtId;
			strPrlvtSepaArg.strTir.vTirDateSignatureSEPA = strPrlvtSepaArg.strPsl.vPslDtOfSgntr;
			strPrlvtSepaArg.strTir.vszTirCodeBICDossier = strPrlvtSepaArg.strPsl.vszPslCodeBicDossier;
			strPrlvtSepaArg.strTir.vszTirIBANDossierNonFormate = strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier;
			strPrlvtSepaArg.strTir.vszTirIBANDossierFormate = this.ClassesDAO.RibIban.szFormateIBANWithSpace(strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier);
			strPrlvtSepaArg.strTir.vszTirMotifPrelevementSepa = strPrlvtSepaArg.strPsl.vszPslUstrd;
			strPrlvtSepaArg.strTir.vszTirNomBanqueDossier = strPrlvtSepaArg.strPsl.vszPslNomBanqueDossier;

			strPrlvtSepaArg.strTir.vlTirNoEnregPsl = strPrlvtSepaArg.strPsl.vlPslNoEnreg;
			strPrlvtSepaArg.strTir.vlTirNoEnregPse = strPrlvtSepaArg.strPse.vlPseNoEnreg;

			this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTir, strPrlvtSepaArg.strArg);

			this.ClassesDAO.RensEnregTables01.RensEnregTableTempRIB(ref strPrlvtSepaArg.strRcdDestTir.rcdDest, ref strPrlvtSepaArg.strTir);

			this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTir, strPrlvtSepaArg.strArg);
		}

		/// <summary>
		/// Reads every line of the current header in line order and feeds each one to the table
		/// writes and the grid.
		/// </summary>
		private void ReadEnregInPse(ref BillingDAO.ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			bool bArret;
			string pSqlSelect;

			// The header number is formatted as SQL text by szRenvNbreSQLInteger. Ordering by
			// pslNumeroLigneEcheance keeps grid rows in line order.
			pSqlSelect = "Select * From PrlvtSepaLigne Where pslNoEnregPse = ";
			pSqlSelect = pSqlSelect + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPse.vlPseNoEnreg, false);
			pSqlSelect = pSqlSelect + " Order By pslNumeroLigneEcheance";

			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPrlvtSepaArg.rcdPsl, pSqlSelect, strPrlvtSepaArg.strArg);

			// With no matching rows the loop is skipped, but the recordset is still closed below.
			if (strPrlvtSepaArg.rcdPsl.RecordCount > 0)
			{
				strPrlvtSepaArg.rcdPsl.MoveFirst();
				bArret = false;
				strPrlvtSepaArg.lIndiceLigne = 0;
				// The loop ends only when the recordset reaches EOF.
				while (!bArret)
				{
					if (!strPrlvtSepaArg.rcdPsl.EOF)
					{
						// The grid row is added first, so that a row exists at lIndiceLigne when
						// the copy into the grid runs.
						strPrlvtSepaArg.grdDataGridEcheances.Rows.Add();

						// Resets the line structure so that no field from the previous line
						// survives.
						strPrlvtSepaArg.strOneLinePrlvtSepa.Initialize();

						this.ClassesDAO.RensStructTables.RensStruTablePrlvtSepaLigne(strPrlvtSepaArg.rcdPsl, ref strPrlvtSepaArg.strPsl);

						// The temporary rows are written before the transfer, because the transfer
						// reads the updated lNoEnregTim.
						this.AddEnregInTimAndTir(ref strPrlvtSepaArg);

						this.TransfertOneEnregRcdPslOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg);

						this.ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lIndiceLigne);

						// Moves the index on only after the grid copy has used it.
						strPrlvtSepaArg.lIndiceLigne = strPrlvtSepaArg.lIndiceLigne + 1;

						strPrlvtSepaArg.rcdPsl.MoveNext();
					}
					else
					{
						bArret = true;
					}
				}
			}

			this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strPrlvtSepaArg.rcdPsl);
		}

		/// <summary>
		/// Public entry point. It opens the base, clears the temporary rows, loads the lines, and
		/// closes the recordsets and the base in that order.
		/// </summary>
		public void LancerReadDatasInPsePslXmlSepa(ref BillingDAO.ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// Errors while opening are set to show no dialog and not to end the program.
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3, EnumBaseOpened.BaseGI, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No);

			// Deletes earlier temporary rows for this application code before new ones are added.
			this.ClassesDAO.SupprTablesTemp01.SupprTempImportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);

			this.ClassesDAO.SupprTablesTemp01.SupprTempRIB(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);

			// Prepares the two destination recordsets that AddEnregInTimAndTir writes into.
			this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTim, strPrlvtSepaArg.strArg);

			this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTir, strPrlvtSepaArg.strArg);

			// Lines are read only when this call returns true; otherwise the grid gets no rows.
			if (this.ClassesDAO.PrelvtSEPA01.bRensDatasPseFromStruOneLinePrlvtSepaFiles(ref strPrlvtSepaArg, false))
			{
				this.ReadEnregInPse(ref strPrlvtSepaArg);
			}

			// The recordsets and the base are closed whether or not any lines were read.
			this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTim, strPrlvtSepaArg.strArg);

			this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTir, strPrlvtSepaArg.strArg);

			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
		}
	}
}
