/*
 * Browses, edits and deletes the payment schedule lines of an invoice (table FactureEcheancier) on
 * the maintenance form, and recomputes payment-term dates when the invoice's payment controls
 * change. The navigation handlers move the ADO recordset gRcdFae and keep glPosFae, a 1-based
 * position counter, in step by hand, because the display shows that counter rather than a
 * recordset property. After a save or delete, the recordset is requeried and then either
 * repositioned or the display cleared. The payment-term handlers build a fresh StruRecondMission
 * from the form and run a Missions06 call sequence, guarded by gbTestZonesRgltFrm. Other helpers
 * recalculate the invoice's foreign-currency amounts or its whole schedule, and fill text fields
 * from a modal comment chooser, cut to each field's length.
 */
using ADODB;
using BillingDAO;
using BillingDAO.Forms;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmMaintenanceSQL03 : Form
	{
		/// <summary>
		/// Steps gRcdFae back one row and decrements glPosFae to match, clamping both to the first
		/// row so the counter never drops below 1.
		/// </summary>
		private void EnregPcdtMovePreviousFae()
		{
			// Already before the first row: move onto the first row instead of stepping further
			// back.
			if (this.gRcdFae.BOF)
			{
				this.gRcdFae.MoveFirst();
				this.glPosFae = 1;
			}
			else
			{
				this.gRcdFae.MovePrevious();
				int lPosFae = this.glPosFae - 1;
				this.glPosFae = lPosFae;
				// Example: at position 1, MovePrevious lands on BOF and the counter becomes 0, so
				// both are reset to the first row and 1. The lPosFae < 1 test also catches a
				// counter that has drifted from the cursor.
				if (lPosFae < 1 || this.gRcdFae.BOF)
				{
					this.gRcdFae.MoveFirst();
					this.glPosFae = 1;
				}
			}
		}

		/// <summary>
		/// Shared by the save and delete handlers so that the schedule display reflects the table
		/// once a write has finished.
		/// </summary>
		private void AfterUpdateEnregFaeOrSupprEnregFae()
		{
			// Only an open recordset is requeried. Requery reloads the schedule lines so the grid
			// shows what the save or delete just wrote, and RecordCount changes with it.
			if (this.gRcdFae.State == (int)ObjectStateEnum.adStateOpen)
			{
				this.gRcdFae.Requery((int)ExecuteOptionEnum.adOptionUnspecified);
				// In ADO, BOF and EOF are both true only when the recordset has no rows. This test
				// is therefore false only for an empty schedule, which clears the display.
				if (!this.gRcdFae.EOF || !this.gRcdFae.BOF)
				{
					this.PositionneEnregFaeFrm();
				}
				else
				{
					this.RazAffEnregCourantFaeRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantFaeRecordSetFrm();
			}
		}

		/// <summary>
		/// Shows the current schedule row in the text boxes; callers must have set glPosFae to
		/// match the cursor before calling.
		/// </summary>
		private void AffEnregCourantFaeRecordSetFrm()
		{
			// The counter is written even when the cursor is off the rows. Example: glPosFae 3
			// with 5 rows shows "3/5".
			this.txtFaeNbreEnregSelect.Text = Convert.ToString(this.glPosFae) + "/" + this.ClassesDAO.Library.szFixWithInteger(this.gRcdFae.RecordCount);
			// Field reads are only valid on a real row, so the fields are left untouched when the
			// cursor sits on BOF or EOF.
			if (!this.gRcdFae.EOF && !this.gRcdFae.BOF)
			{
				TableDeviseMonnaie tableDeviseMonnaie = new TableDeviseMonnaie();
				// The currency table is looked up from the invoice so that the foreign amount
				// below is formatted with that currency's number of decimals.
				tableDeviseMonnaie = Devise01.GetTableDeviseMonnaieFromFactures(this.ArgumentsDAO.strArg, this.GetNoEnregFacDmoFrm(), false);
				this.txtFaeGuid.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(this.gRcdFae, "faeGuid"));
				this.txtFaeDateReglement.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(this.gRcdFae, "faeDateReglement"));
				this.txtFaeDateEcheance.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(this.gRcdFae, "faeDateEcheance"));
				// The home-currency amount uses the decimals from lRenvNbreDecimalesForMonnaie.
				// The foreign amount on the next line uses the decimals of the invoice's currency,
				// so the two can show different precision.
				this.txtFaeMontantTTC.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(this.gRcdFae, "faeMontantTTC"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
				this.TxtFaeMontantTTCEnDeviseEtrangere.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(this.gRcdFae, "faeMontantTTCEnDeviseEtrangere"), Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(this.ArgumentsDAO.StruDecimalisation, tableDeviseMonnaie), true));
				this.txtFaeNoEnreg.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(this.gRcdFae, "faeNoEnreg")));
			}
		}

		/// <summary>
		/// Empties every schedule field and resets glPosFae to 0. This is the state shown when
		/// gRcdFae is closed or has no rows.
		/// </summary>
		private void RazAffEnregCourantFaeRecordSetFrm()
		{
			this.glPosFae = 0;
			this.txtFaeNbreEnregSelect.Text = null;
			this.txtFaeGuid.Text = null;
			this.txtFaeDateReglement.Text = null;
			this.txtFaeDateEcheance.Text = null;
			this.txtFaeMontantTTC.Text = null;
			this.TxtFaeMontantTTCEnDeviseEtrangere.Text = null;
			this.txtFaeNoEnreg.Text = null;
		}

		/// <summary>
		/// Saves the displayed schedule line back to its row, looked up by the record number shown
		/// in txtFaeNoEnreg, then refreshes the schedule display.
		/// </summary>
		private void cmdEnregistrerFae_Click(object sender, EventArgs e)
		{
			Recordset rcdEcheance = new RecordsetClass();
			int? vlNoEnregFae = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFaeNoEnreg.Text, false), true, false);
			// The save runs only when the record number parsed from the text box is nonzero after
			// lfNullZero. Otherwise nothing is opened or written.
			if (this.ClassesDAO.CopyLibrary.lfNullZero(vlNoEnregFae) != 0.0)
			{
				TableDeviseMonnaie tableDeviseMonnaie = new TableDeviseMonnaie();
				tableDeviseMonnaie = Devise01.GetTableDeviseMonnaieFromFactures(this.ArgumentsDAO.strArg, this.GetNoEnregFacDmoFrm(), false);
				string sSql = "Select * From FactureEcheancier Where faeNoEnreg = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFae, false);
				// The recordset is opened on the single row with this number; the field setters
				// below write into that row and Update commits them.
				this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdEcheance, sSql, this.ArgumentsDAO.strArg);
				// The line is reattached to the invoice number shown in txtFacNoEnreg, so saving
				// can also move the line to another invoice if that field was changed.
				this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdEcheance, "faeNoEnregFac", this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacNoEnreg.Text, true), true, false));
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdEcheance, "faeDateReglement", this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFaeDateReglement.Text, true)));
				this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdEcheance, "faeDateEcheance", this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFaeDateEcheance.Text, true)));
				// Amounts are parsed after decimal-separator normalisation, then rounded to the
				// currency's decimals. The home amount uses the home precision and the foreign
				// amount uses the invoice currency's precision.
				this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdEcheance, "faeMontantTTC", this.ClassesDAO.Library.vlfMoneyRounded(this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFaeMontantTTC.Text, false)), true, false), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
				this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdEcheance, "faeMontantTTCEnDeviseEtrangere", this.ClassesDAO.Library.vlfMoneyRounded(this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.TxtFaeMontantTTCEnDeviseEtrangere.Text, false)), true, false), Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(this.ArgumentsDAO.StruDecimalisation, tableDeviseMonnaie)));
				// When the line is marked as not debited, the imputation box is emptied before it
				// is read at the imputation write. The stored imputation is then built from an
				// empty string rather than from what the user typed.
				if (this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFaeEcheanceNonPrelevee, false) == true)
				{
					this.txtFaeImputationAvoirPrlvt.Text = "";
				}
				// The checkbox is stored as an integer through iRenvIntegerWithBoolean rather than
				// as a boolean field value.
				this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdEcheance, "faeEcheanceNonPrelevee", this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkFaeEcheanceNonPrelevee, false)));
				this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdEcheance, "faeImputationAvoirPrlvt", this.ClassesDAO.Library.vlfMoneyRounded(this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFaeImputationAvoirPrlvt.Text, false)), true, false), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
				// The line also keeps a reference to the invoice's GUID taken from txtFacGuid.
				this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdEcheance, "faeRefGuidFac", this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacGuid.Text, true));
				// Update must come before Close, or the field changes are lost. The requery that
				// follows depends on the row already being written.
				rcdEcheance.Update(Type.Missing, Type.Missing);
				rcdEcheance.Close();
				this.AfterUpdateEnregFaeOrSupprEnregFae();
			}
		}

		/// <summary>
		/// The four navigation handlers share one pattern: they act only on an open, non-empty
		/// recordset, and otherwise clear the display.
		/// </summary>
		private void cmdFaeEnregPcdt_Click(object sender, EventArgs e)
		{
			// A closed recordset has no position to move from, so the display is reset instead.
			if (this.gRcdFae.State == (int)ObjectStateEnum.adStateOpen)
			{
				if (!this.gRcdFae.EOF || !this.gRcdFae.BOF)
				{
					this.EnregPcdtMovePreviousFae();
					this.AffEnregCourantFaeRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantFaeRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantFaeRecordSetFrm();
			}
		}

		private void cmdFaeEnregSvt_Click(object sender, EventArgs e)
		{
			if (this.gRcdFae.State == (int)ObjectStateEnum.adStateOpen)
			{
				if (!this.gRcdFae.EOF || !this.gRcdFae.BOF)
				{
					// EnregSvtMoveNextFae is expected to move the cursor and update glPosFae
					// together, as the previous-row step does.
					this.EnregSvtMoveNextFae();
					this.AffEnregCourantFaeRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantFaeRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantFaeRecordSetFrm();
			}
		}

		private void cmdFaeDebutEnreg_Click(object sender, EventArgs e)
		{
			if (this.gRcdFae.State == (int)ObjectStateEnum.adStateOpen)
			{
				if (!this.gRcdFae.EOF || !this.gRcdFae.BOF)
				{
					this.gRcdFae.MoveFirst();
					// glPosFae is 1-based, so the first row is 1, not 0.
					this.glPosFae = 1;
					this.AffEnregCourantFaeRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantFaeRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantFaeRecordSetFrm();
			}
		}

		private void cmdFaeFinEnreg_Click(object sender, EventArgs e)
		{
			if (this.gRcdFae.State == (int)ObjectStateEnum.adStateOpen)
			{
				if (!this.gRcdFae.EOF || !this.gRcdFae.BOF)
				{
					this.gRcdFae.MoveLast();
					// The counter is set to the row count. Example: with 5 rows the display reads
					// "5/5".
					this.glPosFae = this.gRcdFae.RecordCount;
					this.AffEnregCourantFaeRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantFaeRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantFaeRecordSetFrm();
			}
		}

		/// <summary>
		/// Deletes the displayed schedule line after a Yes/No confirmation whose default button is
		/// No, then requeries the schedule.
		/// </summary>
		private void cmdSupprimerFae_Click(object sender, EventArgs e)
		{
			int? vlNoEnregFae = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFaeNoEnreg.Text, false), true, false);
			// Nothing happens when the record number parses to null or zero, so an empty form
			// cannot trigger a delete.
			if (this.ClassesDAO.CopyLibrary.lNullZero(vlNoEnregFae) != 0)
			{
				if (this.ClassesDAO.Library.bDialogMess(true, "Voulez vous supprimer cette ligne d'échéancier ?\r\n", "Brelmont Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
				{
					string sqlRequest = "Delete From FactureEcheancier Where faeNoEnreg " + this.ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFae, true);
					// The delete runs as a direct SQL command on the strTbaSql connection, not
					// through gRcdFae. The requery afterwards is what removes the row from the
					// display.
					this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlRequest, this.ArgumentsDAO.strArg.strTbaSql, default(EnumAffDialogException), default(EnumEndPrgException), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
					this.AfterUpdateEnregFaeOrSupprEnregFae();
				}
			}
		}

		/// <summary>
		/// Reloads the invoice by its number, recalculates its foreign-currency amounts, then
		/// reloads the invoice lines tab so it shows the new values.
		/// </summary>
		private void RecalculerMontantDeviseEtrangereFactureFrm()
		{
			TableFactures tableFactures = new TableFactures();
			int? noEnregFacFrm = this.GetNoEnregFacFrm();
			tableFactures.vlFacNoEnreg = noEnregFacFrm;
			// If the invoice is not found, nothing is recalculated or reloaded.
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(this.ArgumentsDAO.strArg, tableFactures))
			{
				// tableFactures is passed by ref, so the state test below sees the invoice as it
				// is after the recalculation.
				this.ClassesDAO.Factures01.RecalculerMontantDeviseEtrangereOneFacture(this.ArgumentsDAO.strArg, ref tableFactures);
				this.LoadDatasLfaFrm(noEnregFacFrm);
				// Only invoices in state "I" or "C" have their computed data recalculated.
				// Invoices in any other state keep their stored computed data.
				if (tableFactures.vszFacEtat == "I" || tableFactures.vszFacEtat == "C")
				{
					this.ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(this.ArgumentsDAO.strArg, false, false, false, EnumLoadFileXml.No, true, noEnregFacFrm);
				}
			}
		}

		/// <summary>
		/// Rebuilds the invoice's payment schedule, reloads the schedule tab, and then refreshes
		/// the invoice-level imputation field from the database.
		/// </summary>
		private void RecalculerEcheancierFactureFrm()
		{
			TableFactures tableFactures = new TableFactures();
			int? noEnregFacFrm = this.GetNoEnregFacFrm();
			tableFactures.vlFacNoEnreg = noEnregFacFrm;
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(this.ArgumentsDAO.strArg, tableFactures))
			{
				this.ClassesDAO.Factures01.RecalculerEcheancierOneFacture(this.ArgumentsDAO.strArg, ref tableFactures);
				// The schedule tab is reloaded right after the recalculation because the schedule
				// rows it displays have just been rebuilt.
				this.LoadDatasFaeFrm(noEnregFacFrm);
				if (tableFactures.vszFacEtat == "I" || tableFactures.vszFacEtat == "C")
				{
					this.ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(this.ArgumentsDAO.strArg, false, false, false, EnumLoadFileXml.No, true, noEnregFacFrm);
				}
			}
			tableFactures.vlFacNoEnreg = noEnregFacFrm;
			// The invoice is read a second time so that txtFacImputationAvoirPrlvt shows the
			// stored value after the recalculation. This read also runs when the first lookup
			// failed.
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(this.ArgumentsDAO.strArg, tableFactures))
			{
				this.txtFacImputationAvoirPrlvt.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(tableFactures.vlfFacImputationAvoirPrlvt, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			}
		}

		/// <summary>
		/// Writes the day-of-month field while gbTestZonesRgltFrm is false. Any handler that tests
		/// the flag during the assignment skips its recalculation, and the flag is set back to true
		/// afterwards.
		/// </summary>
		private void SetTxtJourDateReglementFrm(int lNbreJours)
		{
			this.gbTestZonesRgltFrm = false;
			this.txtJourDateReglement.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(lNbreJours));
			this.gbTestZonesRgltFrm = true;
		}

		/// <summary>
		/// Every payment-term handler below starts the same way: a new StruRecondMission is
		/// initialised and then filled from the form's current values. No state carries over
		/// between events.
		/// </summary>
		private void dbcDelaiReglement_SelectedValueChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.gbTestZonesRgltFrm)
			{
				// The order matters: the structure's date and delay data are filled first, then
				// the change is applied, then the form zones are refilled, and finally the due
				// date is recomputed from the invoice day and delay.
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDelaiReglement(ref struRecondMission);
				// The flag is passed by ref, so this call can change the gbTestZonesRgltFrm value
				// that the other handlers test.
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		private void optDateRgltDateDeFacture_CheckedChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			// CheckedChanged fires both on the option being cleared and on the one being selected.
			// The Checked test limits the recalculation to the option that is now selected.
			if (this.optDateRgltDateDeFacture.Checked && this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		private void optDateRgltDeCeMois_CheckedChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.optDateRgltDeCeMois.Checked && this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		private void optDateRgltFinDeMois_CheckedChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			// The day field is emptied whenever this option changes state, on deselection as well
			// as selection, and before the guard is checked.
			this.txtJourDateReglement.Text = "";
			if (this.optDateRgltFinDeMois.Checked && this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		private void optDateRgltIndefini_CheckedChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			this.txtJourDateReglement.Text = "";
			if (this.optDateRgltIndefini.Checked && this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		private void optDateRgltMoisSuivant_CheckedChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.optDateRgltMoisSuivant.Checked && this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		private void optDateRgltMoisSuivant10_CheckedChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			// Selecting this option first sets the day field to 10 through
			// SetTxtJourDateReglementFrm, which suppresses reentrant recalculation while the text
			// changes. The dates are then recomputed.
			if (this.optDateRgltMoisSuivant10.Checked && this.gbTestZonesRgltFrm)
			{
				this.SetTxtJourDateReglementFrm(10);
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		private void optDateRgltMoisSuivant20_CheckedChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.optDateRgltMoisSuivant20.Checked && this.gbTestZonesRgltFrm)
			{
				// Same pattern as the option for day 10, with the day field set to 20.
				this.SetTxtJourDateReglementFrm(20);
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		/// <summary>
		/// Leaving the day field reruns the full date-of-payment sequence, the same one used by the
		/// date options.
		/// </summary>
		private void txtJourDateReglement_Validating(object sender, CancelEventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifDateReglement(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
				this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
			}
		}

		/// <summary>
		/// A changed due date only refreshes the structure and applies the adjustment that the
		/// invoice-date handler also uses for state "H". The form zones are not refilled here.
		/// </summary>
		private void txtFacDateEcheance_Validating(object sender, CancelEventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.ApresModifJourFactForPHFAvoirAcompte(ref struRecondMission);
			}
		}

		private void txtFacDateFacture_Validating(object sender, CancelEventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				// Invoices in state "H" take the shorter adjustment. Every other state runs the
				// invoice-day sequence and then refills the zones and recomputes the due date.
				if (this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacEtat.Text, true)) == "H")
				{
					this.ClassesDAO.Missions06.ApresModifJourFactForPHFAvoirAcompte(ref struRecondMission);
				}
				else
				{
					this.ClassesDAO.Missions06.ApresModifJourFacturation(ref struRecondMission);
					this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
					this.ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref struRecondMission, false);
				}
			}
		}

		/// <summary>
		/// A change of schedule type only refills the payment zones from the structure; no date is
		/// recomputed.
		/// </summary>
		private void dbcTypeEcheance_SelectedValueChanged(object sender, EventArgs e)
		{
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			if (this.gbTestZonesRgltFrm)
			{
				this.ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref struRecondMission);
				this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref struRecondMission, ref this.gbTestZonesRgltFrm);
			}
		}

		private void cmdAideTxtFaeMontantTTC_Click(object sender, EventArgs e)
		{
			// The help buttons display text from the Factures01 tooltip builders in the contextual
			// help window; the boolean arguments choose which variant of the text is returned.
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(this.ClassesDAO.Factures01.szRenvToolTipTextEcheanceMontantTTC(false));
		}

		private void cmdAideTxtFaeImputationAvoirPrlvt_Click(object sender, EventArgs e)
		{
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(this.ClassesDAO.Factures01.szRenvToolTipTextImputationAvoirPrlvt(false, true));
		}

		private void cmdAideTxtFacImputationAvoirPrlvt_Click(object sender, EventArgs e)
		{
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(this.ClassesDAO.Factures01.szRenvToolTipTextImputationAvoirPrlvt(false, false));
		}

		private void cmdAideChkFaeEcheanceNonPrelevee_Click(object sender, EventArgs e)
		{
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(this.ClassesDAO.Factures01.szRenvToolTipTextChkEcheanceNonPrelevee(false));
		}

		private void cmdAideChkFacFactureNonPrelevee_Click(object sender, EventArgs e)
		{
			// This help button goes straight to Factures01, which builds and shows its own help.
			this.ClassesDAO.Factures01.AideChkFactureNonPrelevee(false);
		}

		/// <summary>
		/// Builds the form's main help text from fixed lines, with blank lines between the
		/// paragraphs.
		/// </summary>
		private void cmdAideFacture_Click(object sender, EventArgs e)
		{
			string szTexteAide = "Ce formulaire permet de modifier les données d'une facture.";
			szTexteAide += "\r\n\r\n";
			szTexteAide += "Saisir le numéro ";
			szTexteAide += "d'enregistrement de la facture, puis cliquer sur le bouton 'Charger'.";
			szTexteAide += "\r\n\r\n";
			szTexteAide += "Pour modifier les lignes de facture, ouvrir l'onglet 'Lignes de facture'.";
			szTexteAide += "\r\n\r\n";
			szTexteAide += "L'enregistrement de la facture ou de la ligne de facture recalcule l'échéancier ";
			szTexteAide += "seulement si les données définissant l'échéancier ont été modifiées. ";
			szTexteAide += "Pour que ce dernier puisse être calculé, préciser les données de l'échéancier ";
			szTexteAide += "(type d'échéance,...) ; il faut également que la facture ait un montant du ";
			szTexteAide += "différent de zéro.";
			szTexteAide += "\r\n\r\n";
			szTexteAide += "L'enregistrement de la facture ou de la ligne de facture (re)calcule ";
			szTexteAide += "les données calculées si la facture est imprimée ou comptabilisée.";
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(szTexteAide);
		}

		/// <summary>
		/// Opens the comment chooser modally for the current file group number and copies the
		/// chosen text into the given box, cut to lLenghtMaxArg characters.
		/// </summary>
		private void ChoiceLibelleCommentaireOnFrm(ref TextBox txtControlArg, string szTypeCommentaireArg, int lLenghtMaxArg)
		{
			FrmChoixCommentaire01 frmChoixCommentaire = new FrmChoixCommentaire01(this.ArgumentsDAO, this.ClassesDAO);
			ConstantsTypes.StruRecondMission struRecondMission = new ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			struRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			frmChoixCommentaire.gszTypeCommentaireVpdFrm = szTypeCommentaireArg;
			// The chooser is scoped to the entity number taken from txtFacGrpNoEnregDos, which can
			// be null if that field does not parse.
			frmChoixCommentaire.gvlNoEnregEntiteVpdFrm = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtFacGrpNoEnregDos.Text, true), true, false);
			frmChoixCommentaire.gbCommentaireObligatoireVpdFrm = true;
			// The chooser is told to choose a comment (gbCommentaireObligatoireVpdFrm) and not to
			// open or close the database itself (gbOpenCloseDatabaseFrm false).
			frmChoixCommentaire.gbOpenCloseDatabaseFrm = false;
			frmChoixCommentaire.ShowDialog();
			// The box is left unchanged when the user does not confirm the choice.
			if (frmChoixCommentaire.gbValiderResFrm)
			{
				// Example: with a limit of 46, a 60-character label keeps only its first 46
				// characters. A null result becomes an empty string before it is cut.
				txtControlArg.Text = Strings.Left(this.ClassesDAO.CopyLibrary.szNullVide(frmChoixCommentaire.gszLibelleCommentaireResFrm), lLenghtMaxArg);
			}
		}

		private void cmdChoixAcompteLibelle_Click(object sender, EventArgs e)
		{
			// The type code "L" or "C" is passed to the chooser unchanged. The length limit
			// matches the target field: 46 here, 2000 for the debit comment, and 50 or 500 for the
			// other fields.
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtFacLibelleAcompte, "L", 46);
		}

		private void cmdChoixCommentairePrlvt_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtCommentairePrlvt, "C", 2000);
		}

		private void cmdChoixLibelleComptabilisationFab_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtLibelleComptabilisationFab, "L", 50);
		}

		private void cmdChoixCommentaireFactureFab_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtCommentaireFactureFab, "C", 500);
		}

		private void cmdChoixLibelleFactureFab_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtLibelleFactureFab, "L", 500);
		}

		private void cmdChoixPiedFactureFab_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtPiedFactureFab, "C", 500);
		}

		private void cmdChoixTitreFactureFab_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtTitreFactureFab, "C", 500);
		}

		private void cmdChoixCommentaireFactureFli_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtCommentaireFactureFli, "C", 500);
		}

		private void cmdChoixLibelleFactureFli_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtLibelleFactureFli, "L", 500);
		}

		private void cmdChoixPiedFactureFli_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtPiedFactureFli, "C", 500);
		}

		private void cmdChoixTitreFactureFli_Click(object sender, EventArgs e)
		{
			this.ChoiceLibelleCommentaireOnFrm(ref this.txtTitreFactureFli, "C", 500);
		}
	}
}
