/*
 * Loads, shows, clears and saves the label texts of one invoice, shows its printed-invoice data,
 * and browses its printed invoice lines through the form's ADODB recordset gRcdLfi. Each load or
 * save builds a fresh StruRecondMission, calls Initialize, fills it from the form with
 * AffecterDatasToStruRecondMissionAfterInitializeFrm, then copies vlNoEnregFacFrm into the foreign
 * key of the struct it looks up. Line browsing keeps the 1-based counter glPosLfi in step with the
 * recordset cursor. Every move clamps both to the range 1..RecordCount and then redraws the line
 * boxes. After a line is saved, the recordset is requeried and PositionneEnregLfiFrm walks back to
 * the stored position.
 */
using ADODB;

using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

using CalneLia.BillingCore.FileCopier;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;

using Newtonsoft.Json;

using System;
using System.Windows.Forms;

using BillingDAO;


using LanvaFen.Tools;

namespace BillingDAO.Forms
{
	public partial class FrmMaintenanceSQL03 : Form
	{
		/// <summary>
		/// Copies the editable label boxes into strFab and passes each through
		/// vszRenvoieVariantChaineWithLeft with its own length: 2000 for the direct-debit comment,
		/// 50 for the accounting label and 500 for the others. The foreign key comes from
		/// strFac.vlFacNoEnreg, so the caller must set that field before this runs.
		/// </summary>
		private void LoadDatasOnStruTableFactureLibelle(ref StruRecondMission strRecondMissionArg)
		{
			strRecondMissionArg.strModifyFacture.strFab.vlFabNoEnregFac = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
			strRecondMissionArg.strModifyFacture.strFab.vszFabCommentairePrlvt = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtCommentairePrlvt.Text, true, 2000);
			strRecondMissionArg.strModifyFacture.strFab.vszFabCommentaire = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtCommentaireFactureFab.Text, true, 500);
			strRecondMissionArg.strModifyFacture.strFab.vszFabTitre = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtTitreFactureFab.Text, true, 500);
			strRecondMissionArg.strModifyFacture.strFab.vszFabLibelle = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtLibelleFactureFab.Text, true, 500);
			strRecondMissionArg.strModifyFacture.strFab.vszFabPiedFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtPiedFactureFab.Text, true, 500);
			strRecondMissionArg.strModifyFacture.strFab.vszFabLibelleComptabilisation = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(this.txtLibelleComptabilisationFab.Text, true, 50);
		}


		/// <summary>
		/// Save flow: look up the invoice, then look up its label row, then overwrite that row with
		/// the form texts. If vlFabNoEnreg is null or zero, no row exists, so a row is added first.
		/// The form texts are copied in again because the add receives strFab by ref. The update
		/// then writes the texts, whether the row already existed or was just created.
		/// </summary>
		private void EnregistrerLibellesFactureFrm()
		{
			StruRecondMission strRecondMission = new StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			strRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
			// Must come before the LoadDatasOnStruTableFactureLibelle calls, which copy
			// strFac.vlFacNoEnreg into vlFabNoEnregFac.
			strRecondMission.strModifyFacture.strFac.vlFacNoEnreg = strRecondMission.strModifyFacture.vlNoEnregFacFrm;
			this.ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strRecondMission.strArg, strRecondMission.strModifyFacture.strFac);
			// ON RECHERCHE LA LIGNE DE MODIF 
			strRecondMission.strModifyFacture.strFab.vlFabNoEnregFac = strRecondMission.strModifyFacture.vlNoEnregFacFrm;
			// Fills strFab, including vlFabNoEnreg; the null-or-zero test that follows reads this
			// key to choose between adding and updating.
			this.ClassesDAO.RechEnregTables.bRechEnregTableFactureLibelleWithNoEnregFac(strRecondMission.strArg, strRecondMission.strModifyFacture.strFab);
			// ON LOAD LES NOUVEAUX LIBELLE POUR ALLER PLUS VITE
			this.LoadDatasOnStruTableFactureLibelle(ref strRecondMission);
			// SI AUCUN ENREGISTREMENT
			if (this.ClassesDAO.CopyLibrary.lNullZero(strRecondMission.strModifyFacture.strFab.vlFabNoEnreg) == 0)
			{
				// CREATION D'UN ENREGISTREMENT
				this.ReecritAjoutEnreg01.bAddRechEnregInTableFactureLibelleWithNoEnregFac(ref strRecondMission.strArg, ref strRecondMission.strModifyFacture.strFab);
				// ON RECHARGE LES VALEURS, EN CAS D'AJOUT OU NON 
				this.LoadDatasOnStruTableFactureLibelle(ref strRecondMission);
			}
			// ON ENREGISTRE LA MODIF 
			// MODIF D'UN ENREGISTREMENT
			this.ReecritAjoutEnreg01.bUpdateEnregTableFactureLibelleWithNoEnregFac(ref strRecondMission.strArg, ref strRecondMission.strModifyFacture.strFab);
		}


		/// <summary>
		/// Fills the label boxes from the label row (Fab) and the printed-label row (Fli) of the
		/// invoice numbered vlNoEnregFacFrm. The save path writes back only the Fab boxes other
		/// than the error description. In this file, the Fli boxes and txtFacDescrErreurCtrl are
		/// filled for display only.
		/// </summary>
		private void LoadDatasLibellesFactureFrm()
		{
			StruRecondMission strRecondMission = new StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			strRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
			// ON RECHERCHE LA LIGNE DE MODIF 
			strRecondMission.strModifyFacture.strFab.vlFabNoEnregFac = strRecondMission.strModifyFacture.vlNoEnregFacFrm;
			this.ClassesDAO.RechEnregTables.bRechEnregTableFactureLibelleWithNoEnregFac(strRecondMission.strArg, strRecondMission.strModifyFacture.strFab);
			txtTitreFactureFab.Text = strRecondMission.strModifyFacture.strFab.vszFabTitre;
			txtLibelleFactureFab.Text = strRecondMission.strModifyFacture.strFab.vszFabLibelle;
			txtCommentaireFactureFab.Text = strRecondMission.strModifyFacture.strFab.vszFabCommentaire;
			txtPiedFactureFab.Text = strRecondMission.strModifyFacture.strFab.vszFabPiedFacture;
			txtCommentairePrlvt.Text = strRecondMission.strModifyFacture.strFab.vszFabCommentairePrlvt;
			// The stored error text goes to the invoice error box; EnregistrerLibellesFactureFrm
			// does not read it back.
			txtFacDescrErreurCtrl.Text = strRecondMission.strModifyFacture.strFab.vszFabErreur;
			txtLibelleComptabilisationFab.Text = strRecondMission.strModifyFacture.strFab.vszFabLibelleComptabilisation;
			txtCommentairePrlvt.Text = strRecondMission.strModifyFacture.strFab.vszFabCommentairePrlvt;
			// FACTURE IMPRIMEE
			// ON RECHERCHE LA LIGNE DE MODIF 
			strRecondMission.strModifyFacture.strFli.vlFliNoEnregFac = strRecondMission.strModifyFacture.vlNoEnregFacFrm;
			// The printed-label lookup uses its own key field vlFliNoEnregFac, set on the line
			// above from the same invoice number.
			this.ClassesDAO.RechEnregTables.bRechEnregTableFactureLibelleImprWithNoEnregFac(strRecondMission.strArg, strRecondMission.strModifyFacture.strFli);
			txtTitreFactureFli.Text = strRecondMission.strModifyFacture.strFli.vszFliTitre;
			txtLibelleFactureFli.Text = strRecondMission.strModifyFacture.strFli.vszFliLibelle;
			txtCommentaireFactureFli.Text = strRecondMission.strModifyFacture.strFli.vszFliCommentaire;
			txtPiedFactureFli.Text = strRecondMission.strModifyFacture.strFli.vszFliPiedFacture;
		}


		/// <summary>
		/// Blanks every box that LoadDatasLibellesFactureFrm fills, in both the editable group and
		/// the printed group.
		/// </summary>
		private void RazAffDatasLibellesFactureFrm()
		{
			this.txtTitreFactureFab.Text = "";
			this.txtLibelleFactureFab.Text = "";
			this.txtCommentaireFactureFab.Text = "";
			this.txtPiedFactureFab.Text = "";
			this.txtCommentairePrlvt.Text = "";
			this.txtFacDescrErreurCtrl.Text = "";
			this.txtLibelleComptabilisationFab.Text = "";
			this.txtTitreFactureFli.Text = "";
			this.txtLibelleFactureFli.Text = "";
			this.txtCommentaireFactureFli.Text = "";
			this.txtPiedFactureFli.Text = "";
		}


		/// <summary>
		/// Shows the printed invoice in euros (Fai) and in foreign currency (Fid), each looked up
		/// by the invoice number. Text fields are copied as stored. The mandate date is formatted
		/// by szRenvoieDatePourExportCoala. Amounts go through vszFixWithDouble using the currency
		/// decimal count from lRenvNbreDecimalesForMonnaie.
		/// </summary>
		private void LoadDatasFactureImprFrm()
		{
			StruRecondMission strRecondMission = new StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
			strRecondMission.Initialize();
			this.AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
			// On positionne le numéro de la facture 
			// FACTURE IMPRIMEE
			strRecondMission.strModifyFacture.strFai.vlFaiNoEnregFac = strRecondMission.strModifyFacture.vlNoEnregFacFrm;
			// The Fai and Fid lookups each need their own key field set first, so the invoice
			// number is copied into each struct before its lookup.
			this.ClassesDAO.RechEnregTables.bRechEnregTableFactureImprWithNoEnregFac(strRecondMission.strArg, strRecondMission.strModifyFacture.strFai);
			strRecondMission.strModifyFacture.strFid.vlFidNoEnregFac = strRecondMission.strModifyFacture.vlNoEnregFacFrm;
			this.ClassesDAO.RechEnregTables.bRechEnregTableFactureImprDeviseWithNoEnregFac(strRecondMission.strArg, strRecondMission.strModifyFacture.strFid);
			// ------Facture Imprimee Edition gauche
			txtFaiRIBFormate.Text = strRecondMission.strModifyFacture.strFai.vszFaiRIBFormate;
			txtFaiIBANFormate.Text = strRecondMission.strModifyFacture.strFai.vszFaiIBANFormate;
			txtFaiAdresseBanqueDossier.Text = strRecondMission.strModifyFacture.strFai.vszFaiAdresseBanqueDossier;
			txtFaiNomBanqueDossier.Text = strRecondMission.strModifyFacture.strFai.vszFaiNomBanqueDossier;
			txtFaiAdresse1.Text = strRecondMission.strModifyFacture.strFai.vszFaiAdresse1;
			txtFaiAdresse2.Text = strRecondMission.strModifyFacture.strFai.vszFaiAdresse2;
			txtFaiAdresse3.Text = strRecondMission.strModifyFacture.strFai.vszFaiAdresse3;
			txtFaiCodePostal.Text = strRecondMission.strModifyFacture.strFai.vszFaiCodePostal;
			txtFaiVille.Text = strRecondMission.strModifyFacture.strFai.vszFaiVille;
			txtFaiLibellePays.Text = strRecondMission.strModifyFacture.strFai.vszFaiLibellePays;
			txtFaiRaisonSocialeDossier.Text = strRecondMission.strModifyFacture.strFai.vszFaiRaisonSocialeDossier;
			txtFaiMillesime.Text = strRecondMission.strModifyFacture.strFai.vszFaiMillesime;
			txtFaiLibelleSocieteCapitalEuros.Text = strRecondMission.strModifyFacture.strFai.vszFaiLibelleSocieteCapitalEuros;
			txtFaiModeTVA.Text = strRecondMission.strModifyFacture.strFai.vszFaiModeTVA;
			txtFaiConditionReglement.Text = strRecondMission.strModifyFacture.strFai.vszFaiConditionReglement;
			txtFaiEcheancier12Mois.Text = strRecondMission.strModifyFacture.strFai.vszFaiEcheancier12Mois;
			txtFaiActiviteClient.Text = strRecondMission.strModifyFacture.strFai.vszFaiActiviteClient;
			txtFaiNoTVAIntraClient.Text = strRecondMission.strModifyFacture.strFai.vszFaiNoTVAIntraClient;
			txtFaiRUMMandatSepa.Text = strRecondMission.strModifyFacture.strFai.vszFaiRUMMandatSepa;
			// The date is a separate value in strFai, not text, so it is formatted here instead of
			// being assigned directly.
			txtFaiDateSignatureMandatSepa.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMission.strModifyFacture.strFai.vFaiDateSignatureMandatSepa);
			txtFaiMontantDuLettre.Text = strRecondMission.strModifyFacture.strFai.vszFaiMontantDuLettre;
			TxtFaiTotalTTCLettre.Text = strRecondMission.strModifyFacture.strFai.vszFaiTotalTTCLettre;
			// double nb decimal à cause de l'erreur d'arrondi (exemple  Montant TTC = 14.36 affiche 14.35) appel de vlfFix avec le nombre de decimales en la base
			// Facture en Euro
			txtFaiMontantTotalHT.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFai.vlfFaiMontantTotalHT, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			txtFaiMontantTotalTVA.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFai.vlfFaiMontantTotalTVA, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			txtFaiMontantTotalTTC.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFai.vlfFaiMontantTotalTTC, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			txtFaiMontantDuChiffre.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFai.vlfFaiMontantDu, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			// Facture en devise
			TxtFidMontantDuLettre.Text = strRecondMission.strModifyFacture.strFid.vszFidMontantDuLettre;
			TxtFidTotalTTCLettre.Text = strRecondMission.strModifyFacture.strFid.vszFidTotalTTCLettre;
			// The foreign-currency amounts use the same decimal count as the euro amounts above;
			// no currency-specific count is requested.
			TxtFidMontantTotalHT.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFid.vlfFidMontantTotalHT, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			TxtFidMontantTotalTVA.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFid.vlfFidMontantTotalTVA, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			TxtFidMontantTotalTTC.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFid.vlfFidMontantTotalTTC, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			TxtFidMontantDu.Text = this.ClassesDAO.Library.vszFixWithDouble(strRecondMission.strModifyFacture.strFid.vlfFidMontantDu, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
		}


		/// <summary>
		/// Blanks the euro printed-invoice boxes. The TxtFid foreign-currency boxes and
		/// txtFaiMillesime are not in this list, so they keep their values.
		/// </summary>
		private void RazAffDatasFactureImpr()
		{
			this.txtFaiIBANFormate.Text = "";
			this.txtFaiNomBanqueDossier.Text = "";
			this.txtFaiMontantDuChiffre.Text = "";
			this.txtFaiMontantTotalTTC.Text = "";
			this.txtFaiMontantTotalTVA.Text = "";
			this.txtFaiAdresse3.Text = "";
			this.txtFaiAdresse2.Text = "";
			this.txtFaiAdresse1.Text = "";
			this.txtFaiRIBFormate.Text = "";
			this.txtFaiAdresseBanqueDossier.Text = "";
			this.txtFaiLibelleSocieteCapitalEuros.Text = "";
			this.txtFaiModeTVA.Text = "";
			this.txtFaiConditionReglement.Text = "";
			this.txtFaiEcheancier12Mois.Text = "";
			this.txtFaiActiviteClient.Text = "";
			this.txtFaiNoTVAIntraClient.Text = "";
			this.txtFaiLibellePays.Text = "";
			this.txtFaiRaisonSocialeDossier.Text = "";
			this.txtFaiVille.Text = "";
			this.txtFaiCodePostal.Text = "";
			this.txtFaiRUMMandatSepa.Text = "";
			this.txtFaiDateSignatureMandatSepa.Text = "";
			this.txtFaiMontantTotalHT.Text = "";
			this.txtFaiMontantDuLettre.Text = "";
			this.TxtFaiTotalTTCLettre.Text = "";
		}


		/// <summary>
		/// Moves the cursor to row glPosLfi by starting at the first row and stepping forward until
		/// the counter i reaches it. Example with 3 rows and glPosLfi 2: i=1 does not match, so i
		/// becomes 2 and MoveNext runs; i now matches and the loop stops on row 2. With glPosLfi 5,
		/// or 0 after a reset, i never matches. It passes 3, so the cursor goes to the last row and
		/// glPosLfi becomes 3. ADO reports RecordCount as -1 when the provider cannot count, and
		/// that case takes the clearing branch, as an empty set does.
		/// </summary>
		private void PositionneEnregLfiFrm()
		{
			if (this.gRcdLfi.RecordCount > 0)
			{
				this.gRcdLfi.MoveFirst();
				int i = 1;
				bool Arret = false;
				while (!Arret)
				{
					if (i == this.glPosLfi)
					{
						Arret = true;
					}
					else
					{
						// i cannot pass RecordCount + 1 before the loop ends, so the unchecked
						// increment cannot overflow.
						i = unchecked(i + 1);
						if (i > this.gRcdLfi.RecordCount)
						{
							Arret = true;
							this.gRcdLfi.MoveLast();
							this.glPosLfi = this.gRcdLfi.RecordCount;
						}
						else
						{
							this.gRcdLfi.MoveNext();
						}
					}
				}
				this.AffEnregCourantLfiRecordSetFrm();
			}
			else
			{
				this.RazAffEnregCourantLfiRecordSetFrm();
			}
		}


		/// <summary>
		/// The open-state test comes first because ADO raises an error when Close is called on a
		/// recordset that is not open.
		/// </summary>
		private void CloseRecordsetLfiFrm()
		{
			if (this.gRcdLfi.State == (int)(ADODB.ObjectStateEnum.adStateOpen))
			{
				this.gRcdLfi.Close();
			}
		}


		/// <summary>
		/// Steps forward one row and raises glPosLfi. If the step lands on EOF or the counter
		/// passes the count, the cursor goes back to the last row, so it never rests past the end.
		/// Example with 4 rows at position 4: MoveNext reaches EOF and glPosLfi becomes 5; MoveLast
		/// then sets it back to 4.
		/// </summary>
		private void EnregSvtMoveNextLfi()
		{
			if (!this.gRcdLfi.EOF)
			{
				this.gRcdLfi.MoveNext();
				unchecked { this.glPosLfi += 1; }
				// Either condition alone is enough: EOF tracks the cursor and the count tracks the
				// counter, so the two stay matched even if one drifts.
				if (this.glPosLfi > this.gRcdLfi.RecordCount || this.gRcdLfi.EOF)
				{
					this.gRcdLfi.MoveLast();
					this.glPosLfi = this.gRcdLfi.RecordCount;
				}
			}
			else
			{
				this.gRcdLfi.MoveLast();
				this.glPosLfi = this.gRcdLfi.RecordCount;
			}
		}


		/// <summary>
		/// Mirror of EnregSvtMoveNextLfi: stepping back from row 1 hits BOF and drops the counter
		/// to 0. MoveFirst then restores row 1 and glPosLfi 1.
		/// </summary>
		private void EnregPcdtMovePreviousLfi()
		{
			if (!this.gRcdLfi.BOF)
			{
				this.gRcdLfi.MovePrevious();
				unchecked { this.glPosLfi -= 1; }
				if (this.glPosLfi < 1 || this.gRcdLfi.BOF)
				{
					this.gRcdLfi.MoveFirst();
					this.glPosLfi = 1;
				}
			}
			else
			{
				this.gRcdLfi.MoveFirst();
				this.glPosLfi = 1;
			}
		}


		/// <summary>
		/// Requery re-runs the recordset query, so a saved or deleted line shows its stored state,
		/// and the cursor returns to the start. PositionneEnregLfiFrm then walks back to glPosLfi,
		/// or to the last row if a delete shortened the set.
		/// </summary>
		private void AfterUpdateEnregLfiOrSupprEnregLfi()
		{
			if (this.gRcdLfi.State == (int)(ADODB.ObjectStateEnum.adStateOpen))
			{
				this.gRcdLfi.Requery((int)(ADODB.ExecuteOptionEnum.adOptionUnspecified));
				// In ADO, EOF and BOF are both true only when the recordset has no rows, so this
				// test means "has at least one row". The non-short-circuit | evaluates both
				// properties.
				if (!this.gRcdLfi.EOF | !this.gRcdLfi.BOF)
				{
					this.PositionneEnregLfiFrm();
				}
				else
				{
					this.RazAffEnregCourantLfiRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantLfiRecordSetFrm();
			}
		}


		/// <summary>
		/// Shows the counter as position/total, then reads the current row by column name, but only
		/// when the cursor is on a row. Otherwise the boxes keep their previous values. Quantity
		/// and VAT rate use 2 decimals, the unit price uses the unit-price decimal count, and
		/// totals use the currency decimal count. The comment code and label come from cof columns,
		/// so the recordset query must return them alongside the lfi columns.
		/// </summary>
		private void AffEnregCourantLfiRecordSetFrm()
		{
			// Example: with the cursor on the second of 7 rows the box shows "2/7".
			txtLfiNbreEnregSelect.Text = Convert.ToString(this.glPosLfi) + "/" + this.ClassesDAO.Library.szFixWithInteger(this.gRcdLfi.RecordCount);
			if (!this.gRcdLfi.EOF && !this.gRcdLfi.BOF)
			{
				txtLfiNombre.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(this.gRcdLfi, "lfiNombre"), 2, true));
				txtLfiPrixUnitaire.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(this.gRcdLfi, "lfiPrixUnitaire"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
				txtLfiMontantTotal.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(this.gRcdLfi, "lfiMontantTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
				TxtLfiMontantTotalEnDeviseEtrangere.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(this.gRcdLfi, "lfiMontantTotalEnDeviseEtrangere"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
				txtLfiTauxTVA.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(this.gRcdLfi, "lfiTauxTVA"), 2, true));
				txtLfiRang.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(this.gRcdLfi, "lfiRang")));
				txtLfiAnnexe.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(this.gRcdLfi, "lfiAnnexe")));
				txtLfiSousTotal.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(this.gRcdLfi, "lfiSousTotal")));
				TxtLfiSousTotalRegrptFOAC.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(this.gRcdLfi, "lfiSousTotalRegrptFOAC")));
				txtLfiLibelleLigne.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(this.gRcdLfi, "lfiLibelleLigne"));
				txtLfiLibelleRupture.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(this.gRcdLfi, "lfiLibelleRupture"));
				txtLfiLibelleCommentaire.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(this.gRcdLfi, "cofLibelleCommentaire"));
				txtLfiCodeCommentaire.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(this.gRcdLfi, "cofCodeCommentaire"));
				txtLfiNoEnreg.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(this.gRcdLfi, "lfiNoEnreg")));
			}
		}


		/// <summary>
		/// Resets glPosLfi to 0 with the boxes. Because of that, a later PositionneEnregLfiFrm call
		/// will land on the last row, since no counter value ever equals 0.
		/// </summary>
		private void RazAffEnregCourantLfiRecordSetFrm()
		{
			this.glPosLfi = 0;
			txtLfiNbreEnregSelect.Text = null;
			txtLfiNoEnreg.Text = null;
			txtLfiRang.Text = null;
			txtLfiAnnexe.Text = null;
			txtLfiSousTotal.Text = null;
			TxtLfiSousTotalRegrptFOAC.Text = null;
			txtLfiNombre.Text = null;
			txtLfiPrixUnitaire.Text = null;
			txtLfiMontantTotal.Text = null;
			TxtLfiMontantTotalEnDeviseEtrangere.Text = null;
			txtLfiTauxTVA.Text = null;
			txtLfiLibelleLigne.Text = null;
			txtLfiLibelleRupture.Text = null;
			txtLfiLibelleCommentaire.Text = null;
			txtLfiCodeCommentaire.Text = null;
		}


		/// <summary>
		/// Saves the comment of one printed invoice line. If the comment label box holds text, the
		/// update call receives the code, the label, and the comment record number and GUID taken
		/// from strLfiArg. If the box is empty, all comments of the line are deleted and both
		/// comment boxes are blanked. The two flags are set in exclusive branches, so exactly one
		/// of the two calls runs.
		/// </summary>
		private void EnregistrerCommentaireLfiFrm(ref TableLigneFactureImpr strLfiArg)
		{
			TableCommentaireFacture strCofAct = new TableCommentaireFacture();
			TableCommentaireFacture strCofNew = new TableCommentaireFacture();
			//'La ligne existe
			bool bSuppr;
			// bSuppr is set to false and bModifOrInsert starts false; the label test then sets
			// exactly one of them to true.
			bool bModifOrInsert = false;
			// OUI : On va modifier ou insérer le libellé
			bSuppr = false;
			// NON : On va supprimer le libellé
			string szLibelleCommentaire = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiLibelleCommentaire.Text, true);
			//'On doit modifier ou insérer les commentaires, car le libellé n'est pas vide
			if (this.ClassesDAO.CopyLibrary.szNullVide(szLibelleCommentaire) != "")
			{
				bModifOrInsert = true;
			}
			else
			{
				bSuppr = true;
			}
			//'On modifie ou on remplace les commentaires de la ligne sélectionnée
			if (bModifOrInsert)
			{
				strCofNew.vszCofCodeCommentaire = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiCodeCommentaire.Text, true);
				strCofNew.vszCofLibelleCommentaire = szLibelleCommentaire;
				// The record number and GUID identify the existing comment, so strLfiArg must
				// already hold the loaded line, not just its key.
				strCofNew.vlCofNoEnreg = strLfiArg.vlLfiNoEnregCof;
				strCofNew.vszCofGuid = strLfiArg.vszLfiRefGuidCof;
				// strCofAct is passed as a freshly built, unfilled struct; the call receives it by
				// ref along with the new values.
				this.ClassesDAO.Factures01.UpdateCommentaireLigneFacture(this.ArgumentsDAO.strArg, ref strCofNew, ref strCofAct, strLfiArg.vlLfiNoEnreg, EnumLfiOrLfa.lfi);
			}
			//'On supprime tous les commentaires de la ligne sélectionnée, car le libellé commentaire est vide
			if (bSuppr)
			{
				this.ClassesDAO.Factures01.DeleteCommentaireLigneFacture(this.ArgumentsDAO.strArg, strLfiArg.vlLfiNoEnreg, strLfiArg.vlLfiNoEnregCof, EnumLfiOrLfa.lfi);
				// Blanking the boxes keeps the form matched with the deletion without a reload.
				txtLfiLibelleCommentaire.Text = null;
				txtLfiCodeCommentaire.Text = null;
			}
		}


		/// <summary>
		/// Saves the line shown in the form. The line number is read from txtLfiNoEnreg, and
		/// nothing happens if it is null or zero. The stored row is loaded first, so fields with no
		/// box keep their saved values. Then the editable boxes overwrite it, the update runs, and
		/// the recordset is requeried and repositioned. The comment boxes are not saved here.
		/// </summary>
		private void cmdEnregistrerLfi_Click(object sender, EventArgs e)
		{
			int? lNoEnreg;
			{
				var withBlock = new TableLigneFactureImpr();
				lNoEnreg = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiNoEnreg.Text, false), true, false);
				if (this.ClassesDAO.CopyLibrary.lNullZero(lNoEnreg) != 0)
				{
					withBlock.vlLfiNoEnreg = lNoEnreg;
					this.ClassesDAO.RechEnregTables.bRechEnregTableLigneFactureImprWithNoEnreg(this.ArgumentsDAO.strArg, withBlock);
					// The key is set again after the lookup, so the update targets the number
					// typed in the form even if the lookup changed the struct.
					withBlock.vlLfiNoEnreg = lNoEnreg;
					// The line's invoice number and GUID come from the invoice boxes, so the line
					// is attached to whichever invoice the form shows now.
					withBlock.vlLfiNoEnregFac = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacNoEnreg.Text, true), true, false);
					withBlock.vszLfiRefGuidFac = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacGuid.Text, true);
					withBlock.viLfiAnnexe = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiAnnexe.Text, true), true, false);
					withBlock.vlLfiRang = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiRang.Text, true), true, false);
					withBlock.viLfiSousTotal = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiSousTotal.Text, true), true, false);
					withBlock.viLfiSousTotalRegrptFOAC = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtLfiSousTotalRegrptFOAC.Text, true), true, false);
					// Numbers are passed through vszFormateNombreWithSeparateurDecimal before
					// parsing. Only the two totals are then rounded with vlfMoneyRounded;
					// quantity, unit price and VAT rate are stored as parsed.
					withBlock.vlfLfiNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiNombre.Text, false)), true, false);
					withBlock.vlfLfiMontantTotal = this.ClassesDAO.Library.vlfMoneyRounded(this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiMontantTotal.Text, false)), true, false), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
					withBlock.vlfLfiMontantTotalEnDeviseEtrangere = this.ClassesDAO.Library.vlfMoneyRounded(this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtLfiMontantTotalEnDeviseEtrangere.Text, false)), true, false), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
					withBlock.vlfLfiPrixUnitaire = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiPrixUnitaire.Text, false)), true, false);
					withBlock.vlfLfiTauxTVA = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiTauxTVA.Text, false)), true, false);
					withBlock.vszLfiLibelleLigne = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiLibelleLigne.Text, true);
					withBlock.vszLfiLibelleRupture = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfiLibelleRupture.Text, true);
					// ON ENREGISTRE LA MODIF 
					// MODIF D'UN ENREGISTREMENT
					this.ReecritAjoutEnreg01.bUpdateEnregTableLigneFactureImpr(this.ArgumentsDAO.strArg, ref withBlock);
					this.AfterUpdateEnregLfiOrSupprEnregLfi();
				}
			}
		}


		/// <summary>
		/// Moves one line back if the recordset is open and has rows, then redraws; otherwise
		/// blanks the line boxes and resets glPosLfi.
		/// </summary>
		private void cmdLfiEnregPcdt_Click(object sender, EventArgs e)
		{
			if (this.gRcdLfi.State == (int) (ADODB.ObjectStateEnum.adStateOpen))
			{
				if (!this.gRcdLfi.EOF | !this.gRcdLfi.BOF)
				{
					this.EnregPcdtMovePreviousLfi();
					this.AffEnregCourantLfiRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantLfiRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantLfiRecordSetFrm();
			}
		}


		/// <summary>
		/// Moves one line forward under the same open-and-not-empty guard as the previous-line
		/// button.
		/// </summary>
		private void cmdLfiEnregSvt_Click(object sender, EventArgs e)
		{
			if (this.gRcdLfi.State == (int) (ADODB.ObjectStateEnum.adStateOpen))
			{
				if (!this.gRcdLfi.EOF | !this.gRcdLfi.BOF)
				{
					this.EnregSvtMoveNextLfi();
					this.AffEnregCourantLfiRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantLfiRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantLfiRecordSetFrm();
			}
		}


		/// <summary>
		/// Jumps to the first line and sets the counter to 1 so it matches the cursor.
		/// </summary>
		private void cmdLfiDebutEnreg_Click(object sender, EventArgs e)
		{
			if (this.gRcdLfi.State == (int) (ADODB.ObjectStateEnum.adStateOpen))
			{
				if (!this.gRcdLfi.EOF | !this.gRcdLfi.BOF)
				{
					this.gRcdLfi.MoveFirst();
					this.glPosLfi = 1;
					this.AffEnregCourantLfiRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantLfiRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantLfiRecordSetFrm();
			}
		}


		/// <summary>
		/// Jumps to the last line and sets the counter to RecordCount so the position box reads
		/// n/n.
		/// </summary>
		private void cmdLfiFinEnreg_Click(object sender, EventArgs e)
		{
			if (this.gRcdLfi.State == (int) (ADODB.ObjectStateEnum.adStateOpen))
			{
				if (!this.gRcdLfi.EOF | !this.gRcdLfi.BOF)
				{
					this.gRcdLfi.MoveLast();
					this.glPosLfi = this.gRcdLfi.RecordCount;
					this.AffEnregCourantLfiRecordSetFrm();
				}
				else
				{
					this.RazAffEnregCourantLfiRecordSetFrm();
				}
			}
			else
			{
				this.RazAffEnregCourantLfiRecordSetFrm();
			}
		}


		/// <summary>
		/// Disposes the designer component container when called from Dispose, then lets the Form
		/// base class release the window and controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
