/*
 * Shows the current row of the production recordset gRcdPro in the form's text boxes and clears
 * them again, and deletes the shown production line through a stored procedure. When the category
 * or collaborator combo changes, it looks up that record and refreshes the related boxes. It also
 * opens FrmChoixMission01 so the user can pick a mission, then copies the chosen mission's codes
 * and record numbers back into the boxes. The methods share the form state gRcdPro, glPosPro and
 * gbLoadForm, and the boxes serve as both display and input. The delete and mission handlers read
 * their keys from the boxes, not from the recordset.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using BillingDAO;
using CalneLia.BillingCore.Database;
using System.Drawing.Printing;
using Microsoft.Win32;
using ADODB;

using BillingDAO.Forms;
using Microsoft.VisualBasic.Devices;


using CalneLia.BillingCore;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : Form
    {
        #region Fonctions privees

        /// <summary>
        /// Writes the position counter first, then copies every column of the current row into its
        /// box; each box is named after the column it shows.
        /// </summary>
        private void AffEnregCourantProRecordSetFrm()
        {
            // The counter reads as position over total, e.g. glPosPro 3 with RecordCount 12 shows
            // "3/12"; glPosPro is kept by the caller and only shown here.
            txtProNbreEnregSelect.Text = Convert.ToString(glPosPro) + "/" + ClassesDAO.Library.szFixWithInteger(((Recordset)gRcdPro).RecordCount);
            // Fields are read only when the cursor is on a real row; at BOF or EOF, ADO raises an
            // error on field access. In that case the boxes keep whatever they held before, so
            // clear them with RazAffEnregCourantProRecordSetFrm if stale values must not stay on
            // screen.
            if ((((Recordset)gRcdPro).EOF != true && ((Recordset)gRcdPro).BOF != true)) {
					
                // Text columns all go through the same two helpers, read by column name from
                // gRcdPro; each name must match a column of the query that opened the recordset,
                // and a renamed column must be renamed here too.
                txtProMisCodeDossier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "codeDossier"));
                txtProMisLibelleDossier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "nomDossier"));
                txtProMisCodeEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "codeEntite"));
                txtProMisLibelleEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "nomEntite"));
                txtProColNomCollabo.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "colNomCollabo"));
                txtProColCodeCollabo.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "colCodeCollabo"));
                txtProMisCodeGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "grpCodeGroupe"));
                txtProMisLibelleGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "grpLibelle"));
                txtProMisCodeMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "micCodeMission"));
                txtProMisLibelleMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "micLibelleMission"));
                txtProMisCodeMillesime.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "misCodeMillesime"));

                // Integer columns take a three-step chain: read as a nullable number, format with
                // vszFixWithInteger, then pass through szNullVide, so a record number reaches the
                // box as text.
                txtProGrpNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "grpNoEnregDos")));
                txtProMisNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "misNoEnregDos")));
                txtProMisNoEnregGrp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "misNoEnregGrp")));
                txtProMisNoEnregMic.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "misNoEnregMic")));
                txtProMisNoEnregMim.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "misNoEnregMim")));

                txtProNoEnregLfa.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregLfa")));
                txtProNoEnregMis.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregMis")));
                txtProNoEnregPrd.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregPrd")));
                // GUID references are shown as raw text from their columns, with no formatting
                // step, unlike the numeric record numbers beside them.
                txtProRefGuidMis.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proRefGuidMis"));
                txtProRefGuidCaf.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proRefGuidCaf"));
                txtProRefGuidPrd.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proRefGuidPrd"));
                txtProRefGuidCol.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proRefGuidCol"));

                txtProNoEnregTac.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregTac")));
                txtProNoEnregTag.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregTag")));
                txtProNoEnregAnp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregAnp")));
                txtProRefGuidTac.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proRefGuidTac"));
                txtProRefGuidTag.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proRefGuidTag"));
                txtProRefGuidAnp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proRefGuidAnp"));



                txtProPrdNoEnregCaf.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proPrdNoEnregCaf")));
                txtProGuidRefTP.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proGuidRefTP"));
                txtProNoEnregProTP.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregProTP")));
                txtProRefLigCollabo.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proRefLigCollabo")));
                txtProCafCodeCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "codeCategorieProduction"));
                txtProCafLibelleCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "libelleCategorieProduction"));
                txtProPrdCodeTypeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "codeCategorieProduit"));
                txtProPrdLibelleTypeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "libelleCategorieProduit"));
                txtProPrdLibelleProduit.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "prdLibelleProduit"));
                txtProPrdCodeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "prdCodeProduit"));


                // Dates skip szNullVide and go straight through szRenvoieDatePourExportCoala, so
                // the box shows that helper's date format, not the culture's default.
                txtProDate.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(gRcdPro, "proDate"));
                txtProDateFacturationUlterieure.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(gRcdPro, "proDateFacturationUlterieure"));
                txtProGuid.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proGuid"));
                txtProLibelle.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proLibelle"));
                txtProLieu.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proLieu"));
                txtProNomSite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proNomSite"));
                txtProCollaboDateHeureXML.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proCollaboDateHeureXML"));
                txtProCommentaireFacturation.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proCommentaireFacturation"));
                txtProEtatEnCours.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdPro, "proEtatEnCours"));
                txtProNoEnreg.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnreg")));

                txtProForfaitFD.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proForfaitFD")));
                txtProLigneFacturee.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proLigneFacturee")));
                txtProLigneAFacturerAnp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proLigneAFacturerAnp")));
                txtProJustificatifFM.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proJustificatifFM")));
                txtProLigneNonFacturable.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proLigneNonFacturable")));
                txtProNonRevalorisable.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNonRevalorisable")));
                txtProRepriseAN.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proRepriseAN")));
                // Counts and quantities are fixed at two decimals, e.g. a proNombre of 1.5 is
                // formatted with 2 decimals and the true flag.
                txtProNombre.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdPro, "proNombre"), 2, true));
                txtProForfaitActivite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proForfaitActivite")));
                txtProQuantiteForfaitActivite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdPro, "proQuantiteForfaitActivite"), 2, true));
                // Money columns take their decimal count from lRenvNbreDecimalesForMonnaie rather
                // than a constant, so cost, sale and VAT totals follow the currency setting.
                txtProPrixRevientTotal.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdPro, "proPrixRevientTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                txtProPrixVenteTotal.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdPro, "proPrixVenteTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                txtProMontantTVA_FM.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(gRcdPro, "proMontantTVA_FM"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));


                // The category number is kept as one string so the box and the combo get the same
                // text; the combo's SelectedValue must then match that string.
                String strProNoEnregCaf = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregCaf")));
                txtProNoEnregCaf.Text = strProNoEnregCaf;
                // Strings.Len returns 0 for both null and empty text, so a row with no category
                // clears the combo text instead of trying to select a value.
                if (Strings.Len(strProNoEnregCaf) > 0) {
                    dbcProCafChoixCategorie.SelectedValue = strProNoEnregCaf;
                } else {
                    dbcProCafChoixCategorie.Text = null;
                }

                // The collaborator follows the same pattern as the category: one string feeds both
                // the box and the combo, and an empty value clears the combo text.
                String strProNoEnregCol = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(gRcdPro, "proNoEnregCol")));
                txtProNoEnregCol.Text = strProNoEnregCol;
                if (Strings.Len(strProNoEnregCol) > 0) {
                    dbcProColChoixCollabo.SelectedValue = strProNoEnregCol;
                } else {
                    dbcProColChoixCollabo.Text = null;
                }
            }
        }

        /// <summary>
        /// Resets the form to show no row. It blanks the same boxes that
        /// AffEnregCourantProRecordSetFrm fills, plus the counter and both combo texts, so a column
        /// added to the display needs a matching line here.
        /// </summary>
        private void RazAffEnregCourantProRecordSetFrm()
        {
            // Zero means no current position. The counter box below is emptied rather than set to
            // "0/0".
            glPosPro = 0;
            txtProNbreEnregSelect.Text = null;

            txtProMisCodeDossier.Text = null;
            txtProMisLibelleDossier.Text = null;
            txtProMisCodeEntite.Text = null;
            txtProMisLibelleEntite.Text = null;
            txtProColNomCollabo.Text = null;
            txtProColCodeCollabo.Text = null;
            txtProMisCodeGroupe.Text = null;
            txtProMisLibelleGroupe.Text = null;
            txtProMisCodeMission.Text = null;
            txtProMisLibelleMission.Text = null;
            txtProMisCodeMillesime.Text = null;

            txtProGrpNoEnregDos.Text = null;
            txtProMisNoEnregDos.Text = null;
            txtProMisNoEnregGrp.Text = null;
            txtProMisNoEnregMic.Text = null;
            txtProMisNoEnregMim.Text = null;
            txtProNoEnregLfa.Text = null;
            txtProNoEnregMis.Text = null;
            txtProNoEnregPrd.Text = null;
            txtProRefGuidMis.Text = null;
            txtProRefGuidCaf.Text = null;
            txtProRefGuidPrd.Text = null;
            txtProRefGuidCol.Text = null;

            txtProPrdNoEnregCaf.Text = null;
            txtProRefGuidTac.Text = null;
            txtProRefGuidTag.Text = null;
            txtProRefGuidAnp.Text = null;
            txtProNoEnregTac.Text = null;
            txtProNoEnregTag.Text = null;
            txtProNoEnregAnp.Text = null;
            txtProGuidRefTP.Text = null;
            txtProNoEnregProTP.Text = null;
            txtProRefLigCollabo.Text = null;
            txtProCafCodeCategorie.Text = null;
            txtProCafLibelleCategorie.Text = null;
            txtProPrdCodeTypeProduit.Text = null;
            txtProPrdLibelleTypeProduit.Text = null;
            txtProPrdLibelleProduit.Text = null;
            txtProPrdCodeProduit.Text = null;

            txtProDate.Text = null;
            txtProDateFacturationUlterieure.Text = null;
            txtProGuid.Text = null;
            txtProLibelle.Text = null;
            txtProLieu.Text = null;
            txtProNomSite.Text = null;
            txtProCollaboDateHeureXML.Text = null;
            txtProCommentaireFacturation.Text = null;
            txtProEtatEnCours.Text = null;
            txtProNoEnreg.Text = null;
            txtProForfaitFD.Text = null;
            txtProLigneFacturee.Text = null;
            txtProLigneAFacturerAnp.Text = null;
            txtProJustificatifFM.Text = null;
            txtProLigneNonFacturable.Text = null;
            txtProNonRevalorisable.Text = null;
            txtProRepriseAN.Text = null;
            txtProMontantTVA_FM.Text = null;
            txtProNombre.Text = null;
            txtProPrixRevientTotal.Text = null;
            txtProPrixVenteTotal.Text = null;
            txtProForfaitActivite.Text = null;
            txtProQuantiteForfaitActivite.Text = null;
            txtProNoEnregCaf.Text = null;
            txtProNoEnregCol.Text = null;
            // Only the combo text is cleared here; SelectedValue is not set to anything.
            dbcProCafChoixCategorie.Text = null;
            dbcProColChoixCollabo.Text = null;
        }

        #endregion

        #region Bouton commandes Production

        /// <summary>
        /// Deletes the displayed production line after a confirmation. The record number comes from
        /// the txtProNoEnreg box, so the row deleted is the one shown, whatever the recordset
        /// cursor holds.
        /// </summary>
        private void cmdSupprimerPro_Click(object sender, EventArgs e)
        {
            String strSql;
            String strMsg;
            Int32? lAvtNoEnregPro;

            // The box text is turned into a nullable integer; the next guard proceeds only when
            // lNullZero of that number is non-zero, so with no row loaded the click does nothing.
            lAvtNoEnregPro = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnreg.Text, false));
            if (ClassesDAO.CopyLibrary.lNullZero(lAvtNoEnregPro) != 0) {
                // The message warns that the FM/KM/FD/FOAC lines attached to the production line
                // are deleted along with it.
                strMsg = "Voulez vous supprimer cette ligne de production ?\r\n";
                strMsg += "Si cette ligne de production a des lignes FM/KM/FD/FOAC,\r\n";
                strMsg += "ces données seront également supprimées.";
                // Action de suppression
                if (ClassesDAO.Library.bDialogMess(true, strMsg, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No)) {
                    // Builds one EXECUTE statement with four integer arguments: the record number,
                    // then three flags converted from true, false and true by
                    // iRenvIntegerWithBoolean.
                    strSql = "EXECUTE procGISupprimerUneLigneProduction " + ClassesDAO.Library.szRenvNbreSQLInteger(lAvtNoEnregPro);
                    strSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    strSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    // The final argument is formatted with an extra false parameter, unlike the
                    // three before it; keep that difference if arguments are added or reordered.
                    strSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    // The exception options are passed as No, and the result is not checked. The
                    // refresh on the next line therefore runs whether or not the procedure
                    // succeeded.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    AfterUpdateEnregProOrSupprEnregPro();
                }
            }
        }
        #endregion

        #region Controle Activex dbc

        /// <summary>
        /// Refreshes the category boxes from the chosen combo entry. It does nothing while
        /// gbLoadForm is true, so the combos can be filled during loading without triggering
        /// lookups.
        /// </summary>
        private void dbcProCafChoixCategorie_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gbLoadForm == false) {
                int? viCafNoEnreg;
                // A fresh record is created for each change, so no value from an earlier lookup
                // carries over.
                BillingDAO.Tables.TableCategorieFamille strCat = new BillingDAO.Tables.TableCategorieFamille();

                // The combo's selected value is read as text and parsed into the record number
                // used as the lookup key.
                viCafNoEnreg =
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcProCafChoixCategorie));
                strCat.vlCafNoEnreg = viCafNoEnreg;
                // The boolean returned by the lookup is ignored, so the boxes below take whatever
                // strCat holds after the call, whether or not a record was found.
                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(ArgumentsDAO.strArg, strCat);
                txtProCafCodeCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(strCat.vszCafCodeCategorie);
                txtProCafLibelleCategorie.Text = ClassesDAO.CopyLibrary.szNullVide(strCat.vszCafLibelleCategorie);
                txtProRefGuidCaf.Text = ClassesDAO.CopyLibrary.szNullVide(strCat.vszCafGuid);
                // The number is written back from strCat, not from the combo. txtProPrdNoEnregCaf
                // is not touched here; it keeps the value loaded from the row.
                txtProNoEnregCaf.Text = ClassesDAO.Library.vszFixWithInteger(strCat.vlCafNoEnreg);
            }
        }

        /// <summary>
        /// Refreshes the collaborator boxes from the chosen combo entry, in the same way and under
        /// the same gbLoadForm guard as the category handler.
        /// </summary>
        private void dbcProColChoixCollabo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gbLoadForm == false) {
                int? viColNoEnreg;
                BillingDAO.Tables.TableCollaborateurs strCol = new BillingDAO.Tables.TableCollaborateurs();

                viColNoEnreg =
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcProColChoixCollabo));
                strCol.vlColNoEnreg = viColNoEnreg;
                // As with the category, the lookup result is not checked before its fields are
                // copied into the boxes.
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(ArgumentsDAO.strArg, strCol);
                txtProColCodeCollabo.Text = ClassesDAO.CopyLibrary.szNullVide(strCol.vszColCodeCollabo);
                txtProColNomCollabo.Text = ClassesDAO.CopyLibrary.szNullVide(strCol.vszColNomCollabo);
                txtProRefGuidCol.Text = ClassesDAO.CopyLibrary.szNullVide(strCol.vszColGuid);
                // The collaborator number comes from strCol after the lookup, so it matches what
                // the lookup left in that record.
                txtProNoEnregCol.Text = ClassesDAO.Library.vszFixWithInteger(strCol.vlColNoEnreg);
            }
        }

        #endregion
        
        /// <summary>
        /// Lets the user re-pick the mission of the shown line and copies the choice into the
        /// boxes. Nothing is written to the database in this handler.
        /// </summary>
        private void cmdChoixMissionModProd_Click1(object sender, EventArgs e)
        {
            // Emplacement ChoixMission01
            FrmChoixMission01 frmCM = new FrmChoixMission01(ArgumentsDAO, ClassesDAO);
            // The chooser is reset before its options are set, so the settings below are not wiped
            // by the reset.
            frmCM.RazElementsForResultat();
            // A mission must be chosen in the dialog.
            frmCM.clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm =  true;
			// The four lock and close status filters get the same value and the transfer filter a
			// different one; the chooser decides what these values filter.
			frmCM.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm  = 3;
			frmCM.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm  = 3;
			frmCM.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm  = 3;
			frmCM.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm  = 3;
			frmCM.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm  = 1;
			// The dialog opens only when the production recordset is open; otherwise the click
			// does nothing.
			if (gRcdPro.State == (int)ObjectStateEnum.adStateOpen) {
				// The current-entity filter is cleared so the chooser starts from the record
				// numbers of the displayed row instead.
				frmCM.clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm  = null;
				// The entity number comes from the txtProGrpNoEnregDos box. The write-back below
				// fills that box from strDosEntite, so the two stay paired.
				frmCM.clsChoixMissionVpd01Frm.vlNoEnregEntChoixMissVpdFrm  = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProGrpNoEnregDos.Text));
                frmCM.clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm  = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProMisNoEnregGrp.Text));
                frmCM.clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm  = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProMisNoEnregDos.Text));
				frmCM.clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm  = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProMisNoEnregMic.Text));
				frmCM.clsChoixMissionVpd01Frm.vlNoEnregMimChoixMissVpdFrm  = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProMisNoEnregMim.Text));
				frmCM.clsChoixMissionVpd01Frm.vlNoEnregMisChoixMissVpdFrm  = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregMis.Text));
				// The dialog is modal, so the result fields are read only after the user closes
				// it.
				frmCM.ShowDialog();
                // The boxes are overwritten only when the chooser reports an existing mission; if
                // the user cancels, the previous values stay.
                if (frmCM.clsChoixMission01Frm.gbMissionExistsResFrm) {
					// Libelle tel quel avec le libellé puisque recupère le code
					txtProMisCodeDossier.Text  = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strDosDossier.vszDosCodeDossier);
                    txtProMisLibelleDossier.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strDosDossier.vszDosNomDossier);
                    // The entity code and name come from strDosEntite, which has the same dossier
                    // fields as strDosDossier but holds the entity.
                    txtProMisCodeEntite.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strDosEntite.vszDosCodeDossier);
                    txtProMisLibelleEntite.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strDosEntite.vszDosNomDossier);
                    txtProMisCodeGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strGrp.vszGrpCodeGroupe);
                    txtProMisLibelleGroupe.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strGrp.vszGrpLibelle);
                    txtProMisCodeMission.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strMic.vszMicCodeMission);
                    txtProMisLibelleMission.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strMic.vszMicLibelleMission);
                    txtProMisCodeMillesime.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strMim.vszMimCodeMillesime);


					// The mission GUID and every record number are replaced together, so the
					// codes, names and keys in the boxes all describe the same chosen mission.
					txtProRefGuidMis.Text = ClassesDAO.CopyLibrary.szNullVide(frmCM.clsChoixMission01Frm.strMis.vszMisGuid);
					txtProGrpNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmCM.clsChoixMission01Frm.strDosEntite.vlDosNoEnreg));
					txtProMisNoEnregGrp.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmCM.clsChoixMission01Frm.strGrp.vlGrpNoEnreg));
					txtProMisNoEnregDos.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmCM.clsChoixMission01Frm.strDosDossier.vlDosNoEnreg));
					txtProMisNoEnregMic.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmCM.clsChoixMission01Frm.strMic.vlMicNoEnreg));
					txtProMisNoEnregMim.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmCM.clsChoixMission01Frm.strMim.vlMimNoEnreg));
					txtProNoEnregMis.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(frmCM.clsChoixMission01Frm.strMis.vlMisNoEnreg));
				}
			}

        }

        /// <summary>
        /// Passes the amount box by reference to the shared monetary validator with the
        /// MontantNegatif option. The handler never uses e, so it does not cancel the focus change
        /// itself.
        /// </summary>
        private void txtFacImputationAvoirPrlvt_Validating(object sender, CancelEventArgs e)
        {
            ClassesDAO.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtFacImputationAvoirPrlvt, ConstantsTypes.EnumValidatingTxtMonetaire.MontantNegatif);
        }
    }
}
