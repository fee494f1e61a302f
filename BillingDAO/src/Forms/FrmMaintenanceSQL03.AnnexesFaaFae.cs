/*
 * Handles navigation, category and mission selection, and saving or deleting for three ADO
 * recordsets held by the form: gRcdLfa, gRcdFaa and gRcdFae. Each recordset has a 1-based position
 * counter (glPosLfa, glPosFaa, glPosFae) that must move in step with its cursor. Navigation
 * handlers move the cursor, update the counter, then call the matching Aff...RecordSetFrm to copy
 * the current row into text boxes. When a recordset is closed or empty they call the Raz... method
 * instead, which blanks the boxes and sets the counter to 0. Edits go straight to the database:
 * Faa rows are rewritten through a one-row FactureAnnexe recordset or removed with a DELETE, then
 * the Faa recordset is requeried and PositionneEnregFaaFrm walks back to the saved ordinal; Lfa
 * lines are deleted by a stored procedure or added through the FactureManuelle01 helpers.
 */
using System;
using ADODB;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Jumps to the last Lfa row and sets glPosLfa to RecordCount so the position display stays
        /// correct. A closed or empty recordset only blanks the panel.
        /// </summary>
        private void cmdLfaFinEnreg_Click(object sender, EventArgs e)
        {
            if (gRcdLfa.State == (int)ObjectStateEnum.adStateOpen)
            {
                // EOF and BOF are both true only on an empty recordset, so this OR test means "has
                // at least one row". Every navigation handler in this file uses the same guard.
                if (gRcdLfa.EOF == false || gRcdLfa.BOF == false)
                {
                    gRcdLfa.MoveLast();
                    glPosLfa = gRcdLfa.RecordCount;
                    AffEnregCourantLfaRecordSetFrm();
                }
                else
                {
                    RazAffEnregCourantLfaRecordSetFrm();
                }
            }
            else
            {
                RazAffEnregCourantLfaRecordSetFrm();
            }
        }

        /// <summary>
        /// Fills the Lfa category code, label, GUID and number boxes from the category whose number
        /// is the combo's selected value.
        /// </summary>
        private void dbcLfaCafChoixCategorie_SelectedValueChanged(object sender, EventArgs e)
        {
            Int32? lCafNoEnreg;
            BillingDAO.Tables.TableCategorieFamille strCaf = new BillingDAO.Tables.TableCategorieFamille();
            // Skipped while gbLoadForm is true, so changes to the combo during form load do not
            // run a database lookup for each change.
            if (gbLoadForm == false)
            {
                // The selected value is read as text and converted to a nullable integer before it
                // is used as the lookup key.
                lCafNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcLfaCafChoixCategorie), true, true);
                strCaf.vlCafNoEnreg = lCafNoEnreg;
                // The lookup fills strCaf in place, and the boxes below are read from that
                // structure.
                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(ArgumentsDAO.strArg, strCaf);
                txtLfaCafCodeCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(strCaf.vszCafCodeCategorie);
                txtLfaCafLibelleCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(strCaf.vszCafLibelleCategorie);
                txtLfaRefGuidCaf.Text = ClassesDAO.CopyLibrary.szNullVide(strCaf.vszCafGuid);
                // The number box is filled from the structure, not from the combo, so it shows
                // whatever the lookup left in vlCafNoEnreg.
                txtLfaNoEnregCaf.Text = ClassesDAO.Library.vszFixWithInteger(strCaf.vlCafNoEnreg);
            }
        }

        /// <summary>
        /// Opens the mission chooser seeded with the current Lfa entity, group, folder and mission
        /// numbers. If the dialog reports a mission, its codes, labels, GUID and numbers are copied
        /// back into the Lfa text boxes.
        /// </summary>
        private void cmdChoixMissionLfa_Click(object sender, EventArgs e)
        {
            FrmChoixMission01 frmChoixMission01 = new FrmChoixMission01(ArgumentsDAO, ClassesDAO);

            frmChoixMission01.RazElementsForResultat();
            // Marks a mission choice as required and sets five status group values on the chooser
            // before it is shown. The values are passed through unchanged.
            frmChoixMission01.clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm = true;
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 0x3;
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 0x3;
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 0x3;
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 0x3;
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 0x1;

            // The dialog is shown only when the Lfa recordset is open. Otherwise the chooser is
            // built and configured but never displayed.
            if (gRcdLfa.State == (int)ObjectStateEnum.adStateOpen)
            {
                // No current entity is passed. The entity number is sent instead through
                // vlNoEnregEntChoixMissVpdFrm on the next line.
                frmChoixMission01.clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = null;
                // Each seed number is read from a text box that the result block below writes
                // back, so reopening the chooser starts from the previous choice. For example, the
                // entity number stored in txtLfaGrpNoEnregDos after one choice is sent back as
                // vlNoEnregEntChoixMissVpdFrm on the next.
                frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregEntChoixMissVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaGrpNoEnregDos.Text, true), true, true);
                frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaMisNoEnregGrp.Text, true), true, true);
                frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaMisNoEnregDos.Text, true), true, true);
                frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaMisNoEnregMic.Text, true), true, true);
                frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMimChoixMissVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaMisNoEnregMim.Text, true), true, true);
                frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMisChoixMissVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNoEnregMis.Text, true), true, true);

                frmChoixMission01.ShowDialog();
                // The boxes are overwritten only when gbMissionExistsResFrm is true. Otherwise
                // they keep their previous values.
                if (frmChoixMission01.clsChoixMission01Frm.gbMissionExistsResFrm)
                {
                    txtLfaMisCodeDossier.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strDosDossier.vszDosCodeDossier);
                    txtLfaMisLibelleDossier.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strDosDossier.vszDosNomDossier);
                    // The entity code and name come from strDosEntite, a second folder structure.
                    // The folder fields above come from strDosDossier.
                    txtLfaMisCodeEntite.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strDosEntite.vszDosCodeDossier);
                    txtLfaMisLibelleEntite.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strDosEntite.vszDosNomDossier);
                    txtLfaMisCodeGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strGrp.vszGrpCodeGroupe);
                    txtLfaMisLibelleGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strGrp.vszGrpLibelle);
                    txtLfaMisCodeMission.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strMic.vszMicCodeMission);
                    txtLfaMisLibelleMission.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strMic.vszMicLibelleMission);
                    txtLfaMisCodeMillesime.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strMim.vszMimCodeMillesime);
                    txtLfaRefGuidMis.Text = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strMis.vszMisGuid);
                    // These assignments change only the form's text boxes. Nothing in this method
                    // writes to the database.
                    txtLfaGrpNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixMission01.clsChoixMission01Frm.strDosEntite.vlDosNoEnreg));
                    txtLfaMisNoEnregGrp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixMission01.clsChoixMission01Frm.strGrp.vlGrpNoEnreg));
                    txtLfaMisNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixMission01.clsChoixMission01Frm.strDosDossier.vlDosNoEnreg));
                    txtLfaMisNoEnregMic.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixMission01.clsChoixMission01Frm.strMic.vlMicNoEnreg));
                    txtLfaMisNoEnregMim.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixMission01.clsChoixMission01Frm.strMim.vlMimNoEnreg));
                    txtLfaNoEnregMis.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmChoixMission01.clsChoixMission01Frm.strMis.vlMisNoEnreg));
                }
            }
        }

        /// <summary>
        /// Deletes the current Lfa line through procGISupprOneLigFact after a Yes/No confirmation
        /// whose default button is No, then refreshes the Lfa panel.
        /// </summary>
        private void cmdSupprimerLfa_Click(object sender, EventArgs e)
        {
            string szRequete;
            string szMessage;
            Int32? lNoEnregFac;

            Int32? lNoEnregLfa = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLfaNoEnreg.Text, false), true, false);
            // A blank or zero line number means no line is displayed, so nothing is asked and
            // nothing is deleted.
            if (ClassesDAO.CopyLibrary.lNullZero(lNoEnregLfa) != 0)
            {
                // The invoice number is read before the dialog, so the procedure receives it
                // together with the line number.
                lNoEnregFac = GetNoEnregFacFrm();
                szMessage = "Voulez vous supprimer cette ligne de facture ?\r\n";
                szMessage += "Si cette facture a une annexe, il ne sera plus\r\n";
                szMessage += "possible d'éditer l'annexe.";
                if (ClassesDAO.Library.bDialogMess(true, szMessage, "Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No) == true)
                {
                    // The call is built by concatenating formatted integers in this order: line
                    // number, money decimal count, the value from iRenvMajProdModif, invoice
                    // number, the number in txtFacLimiterFraisComplAuxFO_AC, and true converted to
                    // an integer.
                    szRequete = "EXECUTE procGISupprOneLigFact ";
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregLfa, true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregFac, true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacLimiterFraisComplAuxFO_AC.Text, true), true, false), true);
                    // Only the last parameter passes false as its second flag; every earlier one
                    // passes true. Keep that pattern when adding or reordering parameters.
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No,
                                                                    EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    // Runs after the procedure, so the panel is refreshed only once the line has
                    // been removed.
                    AfterUpdateEnregLfaOrSupprEnregLfa();
                }
            }
        }

        /// <summary>
        /// Adds a manual line to the invoice shown on the form, then reloads the Lfa lines. The
        /// mission is the first one already used by a line of the invoice; failing that,
        /// bRechMissionForOneFactureAndAddLigneFacture searches using the entity, group and folder
        /// codes copied below.
        /// </summary>
        private void cmdAjouterLfa_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruFactureMan strFactureMan = new ConstantsTypes.StruFactureMan(ArgumentsDAO, ClassesDAO);
            strFactureMan.Initialize();
            // strArg is assigned after Initialize, so any value Initialize puts there is replaced
            // by the form's arguments.
            strFactureMan.strArg = ArgumentsDAO.strArg;

            Int32? lNoEnregFac = GetNoEnregFacFrm();
            strFactureMan.strFac.vlFacNoEnreg = lNoEnregFac;
            // If the invoice number does not match an invoice, the method ends with no message and
            // no change.
            if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strFactureMan.strArg, strFactureMan.strFac) == true)
            {
                strFactureMan.strAddLigneFacture.szCodeEntite = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeEntite.Text, true);
                strFactureMan.strAddLigneFacture.szCodeGroupe = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeGroupe.Text, true);
                strFactureMan.strAddLigneFacture.szCodeDossier = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeDossier.Text, true);

                bool bMissionTrouver = false;
                // On success this lookup fills strMis, strMia, strMic and strMim inside
                // strFactureMan, and the add sequence below reads from that structure.
                if (ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strFactureMan.strArg, strFactureMan.strMis, strFactureMan.strMia,
                                                                                strFactureMan.strMic, strFactureMan.strMim, lNoEnregFac))
                {
                    // On prend car ligne facture déjà existante
                    bMissionTrouver = true;

                }
                else if (ClassesDAO.FactureManuelle01.bRechMissionForOneFactureAndAddLigneFacture(ref strFactureMan))
                {
                    // Second path to a mission, used only when the invoice has no existing line to
                    // take one from.
                    bMissionTrouver = true;
                }
                else
                {
                    // Reached only when both searches fail. bMissionTrouver stays false, so
                    // nothing is added.
                    string szMessage = "Le dossier n'a pas de mission.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Gestion Cabinet Experts");
                }
                // Both success paths share one add sequence: load data into the structure, add the
                // line, then reload the Lfa recordset for this invoice.
                if (bMissionTrouver)
                {
                    ClassesDAO.FactureManuelle01.LoadDatasInStruFactureManBeforeAdd(ref strFactureMan);
                    ClassesDAO.FactureManuelle01.AjouterLigneFactureManuelle(ref strFactureMan);

                    // Reloads by invoice number so the new line appears in the Lfa list.
                    LoadDatasLfaFrm(lNoEnregFac);
                }
            }
        }

        /// <summary>
        /// Re-places the Faa cursor at position glPosFaa by walking forward from the first row.
        /// Example: with 3 rows and glPosFaa = 5, intI goes 1, 2, 3 with two MoveNext calls. It
        /// then reaches 4, which exceeds 3, so the cursor moves to the last row and glPosFaa
        /// becomes 3.
        /// </summary>
        private void PositionneEnregFaaFrm()
        {
            Int32 intI;
            bool bSortirWhile;
            if (gRcdFaa.RecordCount > 0)
            {
                gRcdFaa.MoveFirst();
                intI = 1;
                bSortirWhile = false;
                // A glPosFaa of 0 or less, such as the 0 set by RazAffEnregCourantFaaRecordSetFrm,
                // never equals intI. The loop therefore runs past RecordCount and ends on the last
                // row.
                while (bSortirWhile != true)
                {
                    if (intI == glPosFaa)
                    {
                        bSortirWhile = true;
                    }
                    else
                    {
                        intI++;
                        // intI rises by one on every pass and the loop stops once it exceeds
                        // RecordCount, so the walk always ends.
                        if (intI > gRcdFaa.RecordCount)
                        {
                            bSortirWhile = true;
                            gRcdFaa.MoveLast();
                            glPosFaa = gRcdFaa.RecordCount;
                        }
                        else
                        {
                            gRcdFaa.MoveNext();
                        }
                    }
                }
                AffEnregCourantFaaRecordSetFrm();
            }
            else
            {
                // A RecordCount of 0 or less blanks the panel and resets glPosFaa instead of
                // walking.
                RazAffEnregCourantFaaRecordSetFrm();
            }
        }

        /// <summary>
        /// Closes the Faa recordset only if it is open, so a second call, or a call before any
        /// open, does nothing.
        /// </summary>
        private void CloseRecordsetFaaFrm()
        {
            if (gRcdFaa.State == (int)ObjectStateEnum.adStateOpen)
            {
                gRcdFaa.Close();
            }
        }

        /// <summary>
        /// Advances one row and keeps glPosFaa in step. Stepping past the end snaps back to the
        /// last row, so Next never leaves the cursor on EOF. Example: at 3/3, MoveNext hits EOF and
        /// glPosFaa becomes 4, so both tests send the cursor back to row 3 with glPosFaa = 3.
        /// </summary>
        private void EnregSvtMoveNextFaa()
        {
            if (gRcdFaa.EOF == false)
            {
                gRcdFaa.MoveNext();
                glPosFaa = glPosFaa + 1;
                // The counter test catches a position that has run beyond the row count. The EOF
                // test catches the cursor leaving the last row.
                if (glPosFaa > gRcdFaa.RecordCount || gRcdFaa.EOF == true)
                {
                    gRcdFaa.MoveLast();
                    glPosFaa = gRcdFaa.RecordCount;
                }
            }
            else
            {
                // The cursor is already on EOF, so it moves to the last row instead of calling
                // MoveNext past the end.
                gRcdFaa.MoveLast();
                glPosFaa = gRcdFaa.RecordCount;
            }
        }

        /// <summary>
        /// Steps back one row and keeps glPosFaa in step, snapping to the first row on underflow.
        /// Example: at 1/3, MovePrevious hits BOF and glPosFaa becomes 0, so the cursor returns to
        /// row 1 with glPosFaa = 1.
        /// </summary>
        private void EnregPcdtMovePreviousFaa()
        {
            if (gRcdFaa.BOF == false)
            {
                gRcdFaa.MovePrevious();
                glPosFaa = glPosFaa - 1;
                if (glPosFaa < 1 || gRcdFaa.BOF == true)
                {
                    gRcdFaa.MoveFirst();
                    glPosFaa = 1;
                }
            }
            else
            {
                gRcdFaa.MoveFirst();
                glPosFaa = 1;
            }
        }

        /// <summary>
        /// Requery reloads the annex lines after a save or delete; the form then returns to the
        /// same ordinal position, not the same record, so after a delete the following line is
        /// shown.
        /// </summary>
        private void AfterUpdateEnregFaaOrSupprEnregFaa()
        {
            if (gRcdFaa.State == (int)ObjectStateEnum.adStateOpen)
            {
                gRcdFaa.Requery((int)ExecuteOptionEnum.adOptionUnspecified);
                // An empty result after the requery, for example after deleting the only line,
                // blanks the panel and sets glPosFaa to 0.
                if (gRcdFaa.EOF == false || gRcdFaa.BOF == false)
                {
                    PositionneEnregFaaFrm();
                }
                else
                {
                    RazAffEnregCourantFaaRecordSetFrm();
                }
            }
            else
            {
                RazAffEnregCourantFaaRecordSetFrm();
            }
        }

        /// <summary>
        /// Shows "position/total" and, when the cursor is on a row, copies each Faa field into its
        /// box. The local amount uses the money decimal count and the foreign amount uses the
        /// decimals of the invoice's currency.
        /// </summary>
        private void AffEnregCourantFaaRecordSetFrm()
        {
            // The counter text is written even when the cursor is on EOF or BOF. In that case the
            // field boxes below keep their previous contents.
            txtFaaNbreEnregSelect.Text = Convert.ToString(glPosFaa) + "/" + ClassesDAO.Library.szFixWithInteger(gRcdFaa.RecordCount);
            if (gRcdFaa.EOF == false && gRcdFaa.BOF == false)
            {
                string szRenvNodCaf;
                BillingDAO.Tables.TableDeviseMonnaie strDmo = new BillingDAO.Tables.TableDeviseMonnaie();
                // The invoice's currency row is fetched each time a row is displayed, so every
                // navigation step makes this lookup.
                strDmo = Devise01.GetTableDeviseMonnaieFromFactures(ArgumentsDAO.strArg, GetNoEnregFacDmoFrm(), false);

                txtFaaNoEnregLfa.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdFaa, "faaNoEnregLfa")));
                txtFaaNoEnregCaf.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdFaa, "faaNoEnregCaf")));
                txtFaaRefGuidLfa.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdFaa, "faaRefGuidLfa"));
                txtFaaRefGuidCaf.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdFaa, "faaRefGuidCaf"));
                txtFaaGuid.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdFaa, "faaGuid"));
                txtFaaCafLibelleCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdFaa, "cafLibelleCategorie"));
                txtFaaCafCodeCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdFaa, "cafCodeCategorie"));
                txtFaaLibelle.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdFaa, "faaLibelle"));
                txtFaaMontantHT.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdFaa, "faaMontantHT"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                // Uses strDmo's decimal count, not the local money count, so the two amount boxes
                // can show different precision. For example, 2 decimals locally and 0 for a
                // currency row that has none.
                TxtFaaMontantHTEnDeviseEtrangere.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdFaa, "faaMontantHTEnDeviseEtrangere"), Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(ArgumentsDAO.StruDecimalisation, strDmo), true));
                txtFaaNoEnreg.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdFaa, "faaNoEnreg")));
                // faaNoEnregCaf is read again as text so an empty value can be detected and the
                // combo cleared instead of selected.
                szRenvNodCaf = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdFaa, "faaNoEnregCaf")));
                if (Strings.Len(szRenvNodCaf) > 0)
                {
                    // If this raises SelectedValueChanged,
                    // dbcFaaCafChoixCategorie_SelectedValueChanged refills the category boxes from
                    // the database, unless gbLoadForm is true.
                    dbcFaaCafChoixCategorie.SelectedValue = szRenvNodCaf;
                }
                else
                {
                    dbcFaaCafChoixCategorie.Text = null;
                }
            }
        }

        /// <summary>
        /// Blanks every Faa box and the combo text, and resets glPosFaa to 0. PositionneEnregFaaFrm
        /// later walks past the end on 0 and lands on the last row.
        /// </summary>
        private void RazAffEnregCourantFaaRecordSetFrm()
        {
            glPosFaa = 0;
            txtFaaNbreEnregSelect.Text = null;
            txtFaaNoEnregLfa.Text = null;
            txtFaaNoEnregCaf.Text = null;
            txtFaaRefGuidLfa.Text = null;
            txtFaaRefGuidCaf.Text = null;
            txtFaaGuid.Text = null;
            txtFaaCafLibelleCategorie.Text = null;
            txtFaaCafCodeCategorie.Text = null;
            txtFaaLibelle.Text = null;
            txtFaaMontantHT.Text = null;
            TxtFaaMontantHTEnDeviseEtrangere.Text = null;
            txtFaaNoEnreg.Text = null;
            dbcFaaCafChoixCategorie.Text = null;
        }

        /// <summary>
        /// Writes the Faa boxes back to the FactureAnnexe row whose faaNoEnreg is in txtFaaNoEnreg.
        /// With a blank or zero number nothing is saved, so this handler only updates existing rows
        /// and never inserts.
        /// </summary>
        private void cmdEnregistrerFaa_Click(object sender, EventArgs e)
        {
            ADODB.Recordset tRecordsetSql = new ADODB.Recordset();
            string szRequete;
            Int32? lNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaNoEnreg.Text, false), true, false);
            if (ClassesDAO.CopyLibrary.lNullZero(lNoEnreg) != 0)
            {
                BillingDAO.Tables.TableDeviseMonnaie strDmo = new BillingDAO.Tables.TableDeviseMonnaie();
                // The currency row is needed only to round the foreign amount below.
                strDmo = Devise01.GetTableDeviseMonnaieFromFactures(ArgumentsDAO.strArg, GetNoEnregFacDmoFrm(), false);

                szRequete = "Select * From FactureAnnexe Where faaNoEnreg = ";
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnreg, false);
                // Opens a recordset on the row selected by faaNoEnreg. The setters below change
                // its fields, and nothing reaches the database until Update.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(tRecordsetSql, szRequete, ArgumentsDAO.strArg);
                // Pas besoin de schtroumpfer les szCopy1252VersWindows retournés car on les remet en base
                // à l'identique
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(tRecordsetSql, "faaNoEnregFac", ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacNoEnreg.Text, true), true, false));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(tRecordsetSql, "faaNoEnregCaf", ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaNoEnregCaf.Text, true), true, false));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(tRecordsetSql, "faaNoEnregLfa", ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaNoEnregLfa.Text, true), true, false));
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(tRecordsetSql, "faaLibelle", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaLibelle.Text, true));
                // The text is reformatted for the decimal separator, parsed to a double, and
                // rounded to the money decimal count before storing. This is the same count
                // AffEnregCourantFaaRecordSetFrm uses to display it.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(tRecordsetSql, "faaMontantHT", ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaMontantHT.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
                // Same path as the local amount, but rounded to the decimal count derived from
                // strDmo, the invoice's currency.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(tRecordsetSql, "faaMontantHTEnDeviseEtrangere", ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtFaaMontantHTEnDeviseEtrangere.Text, false)), true, false), Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(ArgumentsDAO.StruDecimalisation, strDmo)));
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(tRecordsetSql, "faaRefGuidLfa", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaRefGuidLfa.Text, true));
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(tRecordsetSql, "faaRefGuidFac", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacGuid.Text, true));
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(tRecordsetSql, "faaRefGuidCaf", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaRefGuidCaf.Text, true));
                // Update writes the changed fields. The temporary recordset is closed before the
                // Faa recordset is requeried and repositioned.
                tRecordsetSql.Update();
                tRecordsetSql.Close();
                AfterUpdateEnregFaaOrSupprEnregFaa();
            }
        }

        /// <summary>
        /// Previous button: steps back one Faa row through EnregPcdtMovePreviousFaa and redisplays
        /// it, or blanks the panel when the recordset is closed or empty.
        /// </summary>
        private void cmdFaaEnregPcdt_Click(object sender, EventArgs e)
        {
            if (gRcdFaa.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (gRcdFaa.EOF == false || gRcdFaa.BOF == false)
                {
                    EnregPcdtMovePreviousFaa();
                    AffEnregCourantFaaRecordSetFrm();
                }
                else
                {
                    RazAffEnregCourantFaaRecordSetFrm();
                }
            }
            else
            {
                RazAffEnregCourantFaaRecordSetFrm();
            }
        }

        /// <summary>
        /// Next button: steps forward one Faa row through EnregSvtMoveNextFaa and redisplays it, or
        /// blanks the panel when the recordset is closed or empty.
        /// </summary>
        private void cmdFaaEnregSvt_Click(object sender, EventArgs e)
        {
            if (gRcdFaa.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (gRcdFaa.EOF == false || gRcdFaa.BOF == false)
                {
                    EnregSvtMoveNextFaa();
                    AffEnregCourantFaaRecordSetFrm();
                }
                else
                {
                    RazAffEnregCourantFaaRecordSetFrm();
                }
            }
            else
            {
                RazAffEnregCourantFaaRecordSetFrm();
            }
        }

        /// <summary>
        /// First button: moves to row 1 and sets glPosFaa to 1 before redisplaying.
        /// </summary>
        private void cmdFaaDebutEnreg_Click(object sender, EventArgs e)
        {
            if (gRcdFaa.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (gRcdFaa.EOF == false || gRcdFaa.BOF == false)
                {
                    gRcdFaa.MoveFirst();
                    glPosFaa = 1;
                    AffEnregCourantFaaRecordSetFrm();
                }
                else
                {
                    RazAffEnregCourantFaaRecordSetFrm();
                }
            }
            else
            {
                RazAffEnregCourantFaaRecordSetFrm();
            }
        }

        /// <summary>
        /// Last button: moves to the last row and sets glPosFaa to RecordCount before redisplaying.
        /// </summary>
        private void cmdFaaFinEnreg_Click(object sender, EventArgs e)
        {
            if (gRcdFaa.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (gRcdFaa.EOF == false || gRcdFaa.BOF == false)
                {
                    gRcdFaa.MoveLast();
                    glPosFaa = gRcdFaa.RecordCount;
                    AffEnregCourantFaaRecordSetFrm();
                }
                else
                {
                    RazAffEnregCourantFaaRecordSetFrm();
                }
            }
            else
            {
                RazAffEnregCourantFaaRecordSetFrm();
            }
        }

        /// <summary>
        /// Faa counterpart of the Lfa category handler. It fills the Faa category code, label, GUID
        /// and number boxes and does nothing while gbLoadForm is true.
        /// </summary>
        private void dbcFaaCafChoixCategorie_SelectedValueChanged(object sender, EventArgs e)
        {
            Int32? lCafNoEnreg;
            if (gbLoadForm == false)
            {
                BillingDAO.Tables.TableCategorieFamille strCaf = new BillingDAO.Tables.TableCategorieFamille();

                lCafNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcFaaCafChoixCategorie), true, true);
                strCaf.vlCafNoEnreg = lCafNoEnreg;

                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(ArgumentsDAO.strArg, strCaf);
                txtFaaCafCodeCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(strCaf.vszCafCodeCategorie);
                txtFaaCafLibelleCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(strCaf.vszCafLibelleCategorie);
                txtFaaRefGuidCaf.Text = ClassesDAO.CopyLibrary.szNullVide(strCaf.vszCafGuid);
                txtFaaNoEnregCaf.Text = ClassesDAO.Library.vszFixWithInteger(strCaf.vlCafNoEnreg);
            }
        }

        /// <summary>
        /// Deletes the displayed Faa row with a direct SQL DELETE after a Yes/No confirmation whose
        /// default button is No. The refresh keeps the ordinal position, so it shows the row that
        /// moved into that place, or the new last row when the last one was deleted.
        /// </summary>
        private void cmdSupprimerFaa_Click(object sender, EventArgs e)
        {
            string szMessage;
            string szRequete;
            Int32? lNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFaaNoEnreg.Text, false), true, false);

            // A blank or zero number means no Faa row is displayed, so no question is asked.
            if (ClassesDAO.CopyLibrary.lNullZero(lNoEnreg) != 0)
            {
                szMessage = "Voulez vous supprimer cette ligne d'annexe ?\r\n";
                if (ClassesDAO.Library.bDialogMess(true, szMessage, "Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No) == true)
                {
                    // The key is concatenated into the statement as a formatted integer. The false
                    // flag matches the single trailing value in the select used by the save
                    // handler.
                    szRequete = "Delete From FactureAnnexe Where faaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnreg, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No,
                                                                    EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    AfterUpdateEnregFaaOrSupprEnregFaa();
                }
            }
        }

        /// <summary>
        /// Runs the shared monetary validation on txtFaeImputationAvoirPrlvt in MontantNegatif
        /// mode, passing the text box by reference. The event's e is not passed on, so e.Cancel is
        /// never set here.
        /// </summary>
        private void txtFaeImputationAvoirPrlvt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ClassesDAO.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtFaeImputationAvoirPrlvt, BillingDAO.ConstantsTypes.EnumValidatingTxtMonetaire.MontantNegatif);
        }

        /// <summary>
        /// Fae counterpart of PositionneEnregFaaFrm. It walks forward from the first row to
        /// glPosFae, and a position of 0, or one beyond RecordCount, ends on the last row with
        /// glPosFae set to RecordCount.
        /// </summary>
        private void PositionneEnregFaeFrm()
        {
            Int32 intI;
            bool bSortirWhile;
            if (gRcdFae.RecordCount > 0)
            {
                gRcdFae.MoveFirst();
                intI = 1;
                bSortirWhile = false;
                while (bSortirWhile != true)
                {
                    if (intI == glPosFae)
                    {
                        bSortirWhile = true;
                    }
                    else
                    {
                        intI++;
                        if (intI > gRcdFae.RecordCount)
                        {
                            bSortirWhile = true;
                            gRcdFae.MoveLast();
                            glPosFae = gRcdFae.RecordCount;
                        }
                        else
                        {
                            gRcdFae.MoveNext();
                        }
                    }
                }
                AffEnregCourantFaeRecordSetFrm();
            }
            else
            {
                RazAffEnregCourantFaeRecordSetFrm();
            }
        }

        /// <summary>
        /// Closes the Fae recordset only when it is open, so repeated calls do nothing.
        /// </summary>
        private void CloseRecordsetFaeFrm()
        {
            if (gRcdFae.State == (int)ObjectStateEnum.adStateOpen)
            {
                gRcdFae.Close();
            }
        }

        /// <summary>
        /// Fae counterpart of EnregSvtMoveNextFaa. It advances one row and increments glPosFae, and
        /// an overrun or EOF snaps back to the last row with glPosFae equal to RecordCount.
        /// </summary>
        private void EnregSvtMoveNextFae()
        {
            if (gRcdFae.EOF == false)
            {
                gRcdFae.MoveNext();
                glPosFae = glPosFae + 1;
                if (glPosFae > gRcdFae.RecordCount || gRcdFae.EOF == true)
                {
                    gRcdFae.MoveLast();
                    glPosFae = gRcdFae.RecordCount;
                }
            }
            else
            {
                gRcdFae.MoveLast();
                glPosFae = gRcdFae.RecordCount;
            }
        }
    }
}
