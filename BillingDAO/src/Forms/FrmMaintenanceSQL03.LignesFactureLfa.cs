/*
 * Edits the invoice lines of one invoice in a maintenance form and deletes whole invoices. The
 * lines come from the ADODB recordset gRcdLfa, and the 1-based counter glPosLfa is kept in step
 * with the cursor by hand. The navigation buttons move the cursor, then
 * AffEnregCourantLfaRecordSetFrm copies the current row into the text boxes, and
 * RazAffEnregCourantLfaRecordSetFrm clears them and sets the counter to 0. Saving reads the boxes
 * back, runs the SQL built by ClsUpdateLignesFactures01, saves or deletes the line's comment,
 * requeries and returns to the same position. It then compares the invoice total including tax
 * before and after the save to decide whether RecalculerEcheancierFactureFrm must run.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using BillingDAO;
using BillingDAO.Tables;
using ADODB;

namespace BillingDAO.Forms
{
	public partial class FrmMaintenanceSQL03 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Acts only when the invoice number from the form, passed through lNullZero, is nonzero,
		/// and the user confirms a dialog whose default button is No. The EXECUTE statement takes
		/// positional values: three null strings, a null integer, a true flag, the invoice number,
		/// the value from iRenvMajProdModif and a second true flag. Their order must therefore
		/// match the procedure's parameter order. Only the last value is appended with false as its
		/// second argument, where every earlier one passes true.
		/// </summary>
		private void cmdSupprimerFac_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			int? iNoEnreg = 0;
			string szRqt = "";
			
			iNoEnreg = GetNoEnregFacFrm();
			
			if (ClassesDAO.CopyLibrary.lNullZero(iNoEnreg) != 0) {
				string szMess = "Voulez vous supprimer cette facture ?";
				if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No)) {
					szRqt = "EXECUTE procGISupprFactLigFactAvantGenFact ";
					szRqt += ClassesDAO.Library.szRenvChaineSQL(null, true);
					szRqt += ClassesDAO.Library.szRenvChaineSQL(null, true);
					szRqt += ClassesDAO.Library.szRenvChaineSQL(null, true);
					szRqt += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
					szRqt += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
					szRqt += ClassesDAO.Library.szRenvNbreSQLInteger(iNoEnreg, true);
					szRqt += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), true);
					szRqt += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
					
					// After the statement runs, every area of the form is cleared: the header, the
					// print data, the labels and the current-record views of the Lfa, Lfi, Faa and
					// Fae recordsets. Only the displays are reset here, and none of those
					// recordsets is requeried. Clearing the Lfa view also sets glPosLfa back to 0.
					ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
					RazAffDatasEnteteFactureFrm();
					RazAffDatasFactureImpr();
					RazAffDatasLibellesFactureFrm();
					RazAffEnregCourantLfaRecordSetFrm();
					RazAffEnregCourantLfiRecordSetFrm();
					RazAffEnregCourantFaaRecordSetFrm();
					RazAffEnregCourantFaeRecordSetFrm();
				}
			}
		}


		// Procédure de déplacement dans l'enregistrement suivant
		private void EnregSvtMoveNextLfa()
		{
			// Moves one row forward and adds 1 to glPosLfa. If the move reaches EOF or the counter
			// passes RecordCount, the cursor snaps back to the last row. For example, with 3 rows
			// at position 3, MoveNext hits EOF and the counter becomes 4, so MoveLast brings both
			// back to 3, and Next on the final row stays there. Starting already at EOF goes
			// straight to the last row.
			if (!(gRcdLfa.EOF)) {
				gRcdLfa.MoveNext();
				glPosLfa += 1;
				if (glPosLfa > gRcdLfa.RecordCount || gRcdLfa.EOF) {
					gRcdLfa.MoveLast();
					glPosLfa = gRcdLfa.RecordCount;
				}
			} else {
				gRcdLfa.MoveLast();
				glPosLfa = gRcdLfa.RecordCount;
			}
		}

		// Procédure de déplacement dans l'enregistrement précédent
		private void EnregPcdtMovePreviousLfa()
		{
			// Mirror of the forward move. For example, at position 1, MovePrevious hits BOF and
			// the counter drops to 0, so MoveFirst resets both to row 1.
			if (!(gRcdLfa.BOF)) {
				gRcdLfa.MovePrevious();
				glPosLfa -= 1;
				if (glPosLfa < 1 || gRcdLfa.BOF) {
					gRcdLfa.MoveFirst();
					glPosLfa = 1;
				}
			} else {
				gRcdLfa.MoveFirst();
				glPosLfa = 1;
			}
		}

		// Procédure qui positionne le recordset gRcdLfa sur le numéro d'enregistrement glPosLfa
		private void PositionneEnregLfaFrm()
		{
			Int32 Index = 0;
			bool Fini = false;
			
			// Rewinds to the first row and steps forward one row at a time until the running index
			// equals glPosLfa, so the position is restored by row number, not by key. A number
			// past the end stops on the last row and is clamped. For example, with 5 rows and
			// glPosLfa 7, the index reaches 6, which exceeds 5, so the cursor goes to the last row
			// and glPosLfa becomes 5. A glPosLfa of 0 never matches the index, which starts at 1,
			// so it also ends on the last row.
			if (gRcdLfa.RecordCount > 0) {
				// --- on repositionne sur le premier enregistrement
				gRcdLfa.MoveFirst();
				Index = 1;
				Fini = false;
				// --- on deplace le pointeur jusqu'a l'enregistrement desire
				while (Fini == false) {
					if (Index == glPosLfa) {
						Fini = true;
					} else {
						Index = Index + 1;
						if (Index > gRcdLfa.RecordCount) {
							Fini = true;
							gRcdLfa.MoveLast();
							glPosLfa = gRcdLfa.RecordCount;
						} else {
							gRcdLfa.MoveNext();
						}
					}
				}
				AffEnregCourantLfaRecordSetFrm();
			} else {
				// An empty recordset shows blank fields and resets the counter to 0.
				RazAffEnregCourantLfaRecordSetFrm();
			}
		}

		// Cette procédure ferme les objets recordsets
		private void CloseRecordsetLfaFrm()
		{
			// Close is called only on an open recordset, because ADO raises an error when an
			// already closed recordset is closed.
			if (gRcdLfa.State == (int)ADODB.ObjectStateEnum.adStateOpen) {
				gRcdLfa.Close();
			}
		}

		// Refresh du recordset
		private void AfterUpdateEnregLfaOrSupprEnregLfa()
		{
			if (gRcdLfa.State == (int)ADODB.ObjectStateEnum.adStateOpen) {
				// Requery runs the query again so the row just saved is read back from the
				// database. The position is then reapplied by number, which can show a different
				// row if the row count before that position changed. EOF and BOF both true means
				// the requeried set is empty.
				gRcdLfa.Requery((int)ExecuteOptionEnum.adOptionUnspecified);
				if (!(gRcdLfa.EOF && gRcdLfa.BOF)) {
					PositionneEnregLfaFrm();
				} else {
					RazAffEnregCourantLfaRecordSetFrm();
				}
			} else {
				RazAffEnregCourantLfaRecordSetFrm();
			}
		}

		// procédure qui affecte les champs de l'enregistrement courant
		private void AffEnregCourantLfaRecordSetFrm()
		{
			// The currency is looked up from the invoice number so the foreign-currency amount can
			// be shown with that currency's number of decimals.
			TableDeviseMonnaie strDmo = new TableDeviseMonnaie();
			string szDevCodeMonnaie = "";
			
			// affecte le nombre d'enregistrement selectionné
			txtLfaNbreEnregSelect.Text = Convert.ToString(glPosLfa) + "/" + ClassesDAO.Library.szFixWithInteger(gRcdLfa.RecordCount);
			
			if (!gRcdLfa.EOF && !gRcdLfa.BOF) {
				strDmo = Devise01.GetTableDeviseMonnaieFromFactures(ArgumentsDAO.strArg, GetNoEnregFacDmoFrm(), false);
				
				txtLfaNoEnregCof.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaNoEnregCof")));
				txtLfaNoEnregMis.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaNoEnregMis")));
				txtLfaNoEnregCaf.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaNoEnregCaf")));
				txtLfaRefGuidCof.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "lfaRefGuidCof"));
				txtLfaRefGuidMis.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "lfaRefGuidMis"));
				txtLfaRefGuidCaf.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "lfaRefGuidCaf"));
				txtLfaCafLibelleCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "cafLibelleCategorie"));
				txtLfaCafCodeCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "cafCodeCategorie"));
				txtLfaMisCodeDossier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "codeDossier"));
				txtLfaMisCodeEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "codeEntite"));
				txtLfaMisCodeGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "grpCodeGroupe"));
				txtLfaCodeSectionAnalytique.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "lfaCodeSectionAnalytique"));
				txtLfaCodeStatistique.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "lfaCodeStatistique"));
				txtLfaNumeroOrdre.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaNumeroOrdre")));
				txtLfaCompte.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "lfaCompte"));
				txtLfaGenerFactu.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaGenerFactu")));
				txtLfaImprAnnexe.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaImprAnnexe")));
				txtLfaLibelle.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "lfaLibelle"));
				txtLfaMisLibelleGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "grpLibelle"));
				txtLfaMisCodeMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "micCodeMission"));
				txtLfaMisLibelleMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "micLibelleMission"));
				txtLfaMisCodeMillesime.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "misCodeMillesime"));
				// The amount, the foreign-currency amount and the unit price each use their own
				// decimal count from the library or the currency. The quantity and the VAT rate
				// are fixed at 2 decimals.
				txtLfaMontant.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdLfa, "lfaMontant"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
				txtLfaMontantEnDeviseEtrangere.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdLfa, "lfaMontantEnDeviseEtrangere"), Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(ArgumentsDAO.StruDecimalisation, strDmo), true));
				txtLfaNoEnreg.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaNoEnreg")));
				txtLfaNombre.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdLfa, "lfaNombre"), 2, true));
				txtLfaMisLibelleDossier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "nomDossier"));
				txtLfaMisLibelleEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "nomEntite"));
				txtLfaOrigLigneTP_RAFO.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaOrigLigneTP_RAFO")));
				txtLfaPrixUnitaire.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdLfa, "lfaPrixUnitaire"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
				txtLfaRang.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaRang")));
				txtLfaRegroupement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaRegroupement")));
				txtLfaTauxTVA.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdLfa, "lfaTauxTVA"), 2, true));
				txtLfaMisNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "misNoEnregDos")));
				txtLfaMisNoEnregMic.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "misNoEnregMic")));
				txtLfaMisNoEnregMim.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "misNoEnregMim")));
				txtLfaGrpNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "grpNoEnregDos")));
				txtLfaMisNoEnregGrp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "misNoEnregGrp")));
				txtLfaLibelleCommentaire.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "cofLibelleCommentaire"));
				txtLfaCodeCommentaire.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdLfa, "cofCodeCommentaire"));
				// teste si le champ noEnregCaf est renseigner
				szDevCodeMonnaie = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdLfa, "lfaNoEnregCaf")));
				if (Strings.Len(szDevCodeMonnaie) > 0) {
					dbcLfaCafChoixCategorie.SelectedValue = szDevCodeMonnaie;
				} else {
					dbcLfaCafChoixCategorie.Text = null;
				}
			}
		}

		/// <summary>
		/// Setting glPosLfa to 0 also means that a later PositionneEnregLfaFrm call, without a new
		/// position being set first, lands on the last row.
		/// </summary>
		private void RazAffEnregCourantLfaRecordSetFrm()
		{
			// réinitialise la position d'enregistrement
			glPosLfa = 0;
			// efface le nombre d'enregistrement selectionné
			txtLfaNbreEnregSelect.Text = null;
			txtLfaNoEnregCof.Text = null;
			txtLfaNoEnregMis.Text = null;
			txtLfaNoEnregCaf.Text = null;
			txtLfaRefGuidCof.Text = null;
			txtLfaRefGuidMis.Text = null;
			txtLfaRefGuidCaf.Text = null;
			txtLfaCafLibelleCategorie.Text = null;
			txtLfaCafCodeCategorie.Text = null;
			txtLfaMisCodeDossier.Text = null;
			txtLfaMisCodeEntite.Text = null;
			txtLfaMisCodeGroupe.Text = null;
			txtLfaCodeSectionAnalytique.Text = null;
			txtLfaCodeStatistique.Text = null;
			txtLfaNumeroOrdre.Text = null;
			txtLfaCompte.Text = null;
			txtLfaGenerFactu.Text = null;
			txtLfaImprAnnexe.Text = null;
			txtLfaLibelle.Text = null;
			txtLfaMisLibelleGroupe.Text = null;
			txtLfaMisCodeMission.Text = null;
			txtLfaMisLibelleMission.Text = null;
			txtLfaMisCodeMillesime.Text = null;
			txtLfaMontant.Text = null;
			txtLfaMontantEnDeviseEtrangere.Text = null;
			txtLfaNoEnreg.Text = null;
			txtLfaNombre.Text = null;
			txtLfaMisLibelleDossier.Text = null;
			txtLfaMisLibelleEntite.Text = null;
			txtLfaOrigLigneTP_RAFO.Text = null;
			txtLfaPrixUnitaire.Text = null;
			txtLfaRang.Text = null;
			txtLfaRegroupement.Text = null;
			txtLfaTauxTVA.Text = null;
			txtLfaMisNoEnregDos.Text = null;
			txtLfaMisNoEnregMic.Text = null;
			txtLfaMisNoEnregMim.Text = null;
			txtLfaGrpNoEnregDos.Text = null;
			txtLfaMisNoEnregGrp.Text = null;
			dbcLfaCafChoixCategorie.Text = null;
			txtLfaLibelleCommentaire.Text = null;
			txtLfaCodeCommentaire.Text = null;
		}
		
		/// <summary>
		/// Returns the invoice total including tax: the sum of amounts plus the sum of amount ×
		/// rate / 100, with null amounts and rates counted as 0. For example, lines of 100 at 20
		/// and 50 at 5.5 give 150 + 20 + 2.75 = 172.75. An aggregate query returns one row, but
		/// with no matching lines SQL Sum yields NULL, so the value then depends on how
		/// vlfNullValueDbADODB reads a null.
		/// </summary>
		private double? vlfMontantTTCInLignesFacturesFrm()
		{
			double? functionReturnValue = default(double?);
			ADODB.Recordset rcd = new ADODB.Recordset();
			string szRqt = "";
			int? iFacNoEnreg = null;
			
			iFacNoEnreg = GetNoEnregFacFrm();
			szRqt = "Select (Sum(IsNull(lfaMontant, 0)) + (Sum(IsNull(lfaMontant, 0) * IsNull(lfaTauxTVA, 0) / 100))) ";
			szRqt += " As Nbre001 ";
			szRqt += " From LignesFactures Where lfaNoEnregFac = ";
			szRqt += ClassesDAO.Library.szRenvNbreSQLInteger(iFacNoEnreg, false);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcd, szRqt, ArgumentsDAO.strArg);
			if (rcd.RecordCount > 0) {
				functionReturnValue = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcd, "Nbre001");
			}
			// The local recordset is closed before returning so each call opens a fresh one.
			rcd.Close();
			return functionReturnValue;
		}
		
		/// <summary>
		/// Exactly one branch runs, depending on whether the comment label box holds text after
		/// vszRenvoieVariantChaine and szNullVide. Despite its name, bSupprCommentaireFacture
		/// selects the update path. The comment's number and guid come from strLfaArg, which the
		/// caller filled from txtLfaNoEnregCof and txtLfaRefGuidCof.
		/// </summary>
		private void EnregistrerCommentaireLfaFrm(ref TableLignesFactures strLfaArg)
		{
			TableCommentaireFacture strCofArg = new TableCommentaireFacture();
			TableCommentaireFacture strSuppressionCofArg = new TableCommentaireFacture();
			bool bSupprCommentaireFacture = false;
			bool bTestAction = false;
			string szLibelleComment = "";
			bTestAction = false;
			bSupprCommentaireFacture = false;
			szLibelleComment = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaLibelleCommentaire.Text, true);
			if (ClassesDAO.CopyLibrary.szNullVide(szLibelleComment) != "") {
				bSupprCommentaireFacture = true;
			} else {
				bTestAction = true;
			}
			if (bSupprCommentaireFacture == true) {
				// Mise à jour du commentaire
				strCofArg.vszCofCodeCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaCodeCommentaire.Text, true);
				strCofArg.vszCofLibelleCommentaire = szLibelleComment;
				strCofArg.vlCofNoEnreg = strLfaArg.vlLfaNoEnregCof;
				strCofArg.vszCofGuid = strLfaArg.vszLfaRefGuidCof;
				ClassesDAO.Factures01.UpdateCommentaireLigneFacture(ArgumentsDAO.strArg, ref strCofArg, ref strSuppressionCofArg, strLfaArg.vlLfaNoEnreg, ConstantsTypes.EnumLfiOrLfa.lfa);
			}
			if (bTestAction == true) {
				// An empty label removes the line's comment and also blanks the code box, so the
				// form matches what was deleted.
				ClassesDAO.Factures01.DeleteCommentaireLigneFacture(ArgumentsDAO.strArg, strLfaArg.vlLfaNoEnreg, strLfaArg.vlLfaNoEnregCof, ConstantsTypes.EnumLfiOrLfa.lfa);
				txtLfaLibelleCommentaire.Text = null;
				txtLfaCodeCommentaire.Text = null;
			}
		}

		// enregistre l'enregistrement en cours
		private void EnregOneLineLfaFrm()
		{
			BillingDAO.LibrariesBdd.ClsUpdateLignesFactures01 clsUpdateLignesFactures01;
			string szRqt = "";
			TableLignesFactures strLfaArg = new TableLignesFactures();
			TableFactures strFacArg = new TableFactures();
			StruTablesMission strTablesMissionArg = new StruTablesMission();
			TableDeviseMonnaie strDmoArg = new TableDeviseMonnaie();
			int? lLfaNoEnreg = null;
			int? lLfaMisNoEnreg = null;
			
			// initialise les structures des tables
			strTablesMissionArg.Initialize();
			
			// The line number and the mission number are read from the text boxes before any
			// lookup. Every lookup below depends on them.
			lLfaNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNoEnreg.Text, false), true, false);
			lLfaMisNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNoEnregMis.Text, true), true, false);
			
			// This currency lookup supplies the decimal count used to round the foreign-currency
			// amount and is passed again to the procedure builder.
			strDmoArg = Devise01.GetTableDeviseMonnaieFromFactures(ArgumentsDAO.strArg, GetNoEnregFacDmoFrm(), false);
			
			// Recherche les montants de la LigneFacture
			strLfaArg.vlLfaNoEnreg = lLfaNoEnreg;
			ClassesDAO.RechEnregTables.bRechEnregTableLignesFacturesWithNoEnreg(ArgumentsDAO.strArg, strLfaArg);
			
			// Recherche les montants de la Facture
			strFacArg.vlFacNoEnreg = GetNoEnregFacFrm();
			ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(ArgumentsDAO.strArg, strFacArg);
			
			// Recherche les montants de la Mission
			strTablesMissionArg.strMis.vlMisNoEnreg = lLfaMisNoEnreg;
			ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(ArgumentsDAO.strArg, strTablesMissionArg.strMis, strTablesMissionArg.strMia, strTablesMissionArg.strMic, strTablesMissionArg.strMim);
			
			// Recherche les montants du Groupe
			strTablesMissionArg.strGrp.vlGrpNoEnreg = strTablesMissionArg.strMis.vlMisNoEnregGrp;
			ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(ArgumentsDAO.strArg, strTablesMissionArg.strGrp, strTablesMissionArg.strGra);
			
			// Recherche les noEnreg dans la table Dossiers
			ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions(ArgumentsDAO.strArg, ref  strTablesMissionArg, strTablesMissionArg.strGrp.vlGrpNoEnregDos);
			ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(ArgumentsDAO.strArg, ref  strTablesMissionArg, strTablesMissionArg.strMis.vlMisNoEnregDos);
			
			// Raz de la structure des tables Lignes Factures
			RazStructTables.RazStruTableLignesFactures(strLfaArg);
			
			// Met à jour la structure LfaArg pour le passer en paramètre à la procédure
			strLfaArg.vlLfaNoEnreg = lLfaNoEnreg;
			strLfaArg.vlLfaNoEnregFac = strFacArg.vlFacNoEnreg;
			strLfaArg.vszLfaRefGuidFac = strFacArg.vszFacGuid;
			strLfaArg.vlLfaNoEnregMis = strTablesMissionArg.strMis.vlMisNoEnreg;
			strLfaArg.vszLfaRefGuidMis = strTablesMissionArg.strMis.vszMisGuid;
			strLfaArg.vlLfaRang = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaRang.Text, true), true, false);
			strLfaArg.vszLfaCodeStatistique = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaCodeStatistique.Text, true);
			strLfaArg.vlLfaNumeroOrdre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNumeroOrdre.Text, true), true, false);
			strLfaArg.vszLfaLibelle = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaLibelle.Text, true);
			// Numbers are parsed after passing through vszFormateNombreWithSeparateurDecimal. The
			// amount is rounded to the currency's decimals, and the foreign amount to the invoice
			// currency's decimals. The quantity, unit price and VAT rate are stored as parsed,
			// without rounding.
			strLfaArg.vlfLfaNombre = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNombre.Text, false)), true, false);
			strLfaArg.vlfLfaMontant = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaMontant.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
			strLfaArg.vlfLfaMontantEnDeviseEtrangere = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaMontantEnDeviseEtrangere.Text, false)), true, false), Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(ArgumentsDAO.StruDecimalisation, strDmoArg));
			strLfaArg.vlfLfaPrixUnitaire = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaPrixUnitaire.Text, false)), true, false);
			strLfaArg.vlfLfaTauxTVA = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaTauxTVA.Text, false)), true, false);
			strLfaArg.vszLfaCompte = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaCompte.Text, true);
			strLfaArg.vszLfaCodeSectionAnalytique = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaCodeSectionAnalytique.Text, true);
			strLfaArg.vlLfaNoEnregCof = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNoEnregCof.Text, true), true, false);
			strLfaArg.vszLfaRefGuidCof = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaRefGuidCof.Text, true);
			
			// Démarage de la classe
			clsUpdateLignesFactures01 = new BillingDAO.LibrariesBdd.ClsUpdateLignesFactures01(ArgumentsDAO, ClassesDAO);
			
			clsUpdateLignesFactures01.Initialize();
			
			// Initialisation
			clsUpdateLignesFactures01.gbModifMontant = false;
			clsUpdateLignesFactures01.gbSupprAnnexe = false;
			clsUpdateLignesFactures01.strFac = strFacArg;
			clsUpdateLignesFactures01.strLfa = strLfaArg;
			clsUpdateLignesFactures01.strTablesMission = strTablesMissionArg;
			clsUpdateLignesFactures01.strCaf.vszCafCodeCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaCafCodeCategorie.Text, true);
			
			// The class only builds the statement text, and it is run through the same ADO
			// executor that the invoice deletion uses.
			szRqt = clsUpdateLignesFactures01.szExecProcGIUpdateInsertLignesFactures(Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(ArgumentsDAO.StruDecimalisation, strDmoArg));
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			// The comment is saved after the line, using the comment number and guid copied from
			// the form into strLfaArg.
			EnregistrerCommentaireLfaFrm(ref strLfaArg);
		}

		// Procédure déclenchée au clic du bouton Enregistrer Lfa
		private void cmdEnregistrerLfa_Click(Object eventSender, EventArgs eventArgs)
		{
			// Acts only when the line number box holds a nonzero number.
			int? lNoEnregLFA = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNoEnreg.Text, false), true, false);
			
			double? dblMontantFac = null;
			// The total is read before and after the save. The variable named dblMontantFacAvant
			// actually holds the total after the save. The recordset is requeried before the
			// comparison, so the form shows the saved line either way.
			if (ClassesDAO.CopyLibrary.lfNullZero(lNoEnregLFA) != 0) {
				// recherche du montant total de la facture avant
				dblMontantFac = vlfMontantTTCInLignesFacturesFrm();
				//  enregistre l'enregistrement en cours
				EnregOneLineLfaFrm();
				// recherchez du montant total de la facture après
				double? dblMontantFacAvant = vlfMontantTTCInLignesFacturesFrm();
				// Rafraichit du recordset
				AfterUpdateEnregLfaOrSupprEnregLfa();
				// regénère l'échéancier si le montant TTC a changé
				if (ClassesDAO.CopyLibrary.lfNullZero(dblMontantFac) != ClassesDAO.CopyLibrary.lfNullZero(dblMontantFacAvant)) {
					// Runs only when the two totals differ once passed through lfNullZero. For
					// example, changing a 100 line's rate from 20 to 10 moves 172.75 to 162.75 and
					// triggers this call, while editing only the label leaves the total unchanged
					// and skips it.
					RecalculerEcheancierFactureFrm();
				}
			}
		}

		private void cmdLfaEnregPcdt_Click(Object eventSender, EventArgs eventArgs)
		{
			// Moves back only when the recordset is open and not empty, then shows the new row. In
			// every other case the fields are cleared and the counter is reset.
			if (gRcdLfa.State == (int)ADODB.ObjectStateEnum.adStateOpen) {
				if (!(gRcdLfa.EOF && gRcdLfa.BOF)) {
					EnregPcdtMovePreviousLfa();
					AffEnregCourantLfaRecordSetFrm();
				} else {
					RazAffEnregCourantLfaRecordSetFrm();
				}
			} else {
				RazAffEnregCourantLfaRecordSetFrm();
			}
		}

		private void cmdLfaEnregSvt_Click(Object eventSender, EventArgs eventArgs)
		{
			// Same guards as the previous-row button, but moving forward. Clamping at the last row
			// happens inside EnregSvtMoveNextLfa.
			if (gRcdLfa.State == (int)ADODB.ObjectStateEnum.adStateOpen) {
				if (!(gRcdLfa.EOF && gRcdLfa.BOF)) {
					EnregSvtMoveNextLfa();
					AffEnregCourantLfaRecordSetFrm();
				} else {
					RazAffEnregCourantLfaRecordSetFrm();
				}
			} else {
				RazAffEnregCourantLfaRecordSetFrm();
			}
		}
		
		private void cmdLfaDebutEnreg_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gRcdLfa.State == (int)ADODB.ObjectStateEnum.adStateOpen) {
				// Vérifie qu'il ne s'agit pas d'un recordSet vide
				if (!(gRcdLfa.EOF && gRcdLfa.BOF)) {
					// Jumps to the first row and sets the counter to 1 directly, with no counting
					// loop.
					gRcdLfa.MoveFirst();
					glPosLfa = 1;
					AffEnregCourantLfaRecordSetFrm();
				} else {
					// Raz des données saisies dans l'enregistrement courant
					RazAffEnregCourantLfaRecordSetFrm();
				}
			} else {
				// Raz des données saisies dans l'enregistrement courant
				RazAffEnregCourantLfaRecordSetFrm();
			}
		}
		
	}
}
