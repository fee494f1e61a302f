/*
 * Event handlers for a direct-debit form: buttons, menu items, help icons, text boxes and grids on
 * the form route here. Nearly every action builds a fresh StruPrlvtSepa and fills it from the
 * current controls through TransfDatasToStruPrlvtSepaFrm with the ciPrlvtSepaNoData origin. That
 * snapshot is then handed to a ClassesDAO service to print, export or open a child dialog. Saving
 * the entity's bank and RUM settings opens the database, rewrites one DossierQuatre record from
 * the text boxes and check box, and closes it again. Date and grid handlers keep the selection
 * range inside the chosen month and forward grid events to the shared DataGridView01 helpers.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BillingDAO.Libraries;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA01 : Form
    {
        #region "  Code ImprimerExportXlPrlvtSepaFrm"
        /// <summary>
        /// Shared by the print buttons and menus ("E") and by the spreadsheet-export buttons and
        /// menus ("XL"). The choice string is passed through unchanged with a snapshot of the form,
        /// and PrelvtSEPA02 reads the grid contents from that snapshot.
        /// </summary>
        private void ImprimerExportXlPrlvtSepaFrm(string szChoixSortieArg)
        {
            // A new structure on each call, so the output reflects the controls at the moment of
            // the click and not an earlier state.
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);
            ClassesDAO.PrelvtSEPA02.LancerImprimerExportXlPrvltSepaWithGrid(ref strPrelvtSepa, szChoixSortieArg);
        }

        /// <summary>
        /// Moves the current row of whichever file grid matches the data origin one step forward
        /// (bSvtArg true) or back (false), clamped to the grid's bounds. Nothing happens when the
        /// origin is neither one history direct debit nor the direct debit in progress, or when
        /// that grid has no rows.
        /// </summary>
        private void AffEcheancesFileSvtPcdt(bool bSvtArg)
        {
            CustomDataGridView dtgGrid;
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            EnumPrlvtSepaOrigData enPrlvtSepaOrigData = default;

            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            // The origin is worked out from the snapshot and decides which of the two file grids
            // the buttons act on.
            enPrlvtSepaOrigData = enumRechEnumPrlvtSepaOrigDataFrm(ref strPrelvtSepa);
            switch (enPrlvtSepaOrigData)
            {
                case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto:
                    dtgGrid = dtgGridFilesPrlvtHisto;
                    break;
                case EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours:
                    dtgGrid = dtgGridFilesPrlvtEnCours;
                    break;
                // Any other origin leaves no grid to move in, and the null test below then skips
                // all the work.
                default:
                    dtgGrid = null;
                    break;
            }
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgGrid))
            {
                if (dtgGrid.RowCount > 0)
                {
                    // Index of the last row. With 5 rows this is 4, so valid positions run from 0
                    // to 4.
                    int intNbreLignes = (dtgGrid.RowCount - 1);
                    int intLigne;

                    // An out-of-range current index falls back to the first row and does not step
                    // from it.
                    if (dtgGrid.CurrentRow.Index < 0 || dtgGrid.CurrentRow.Index > intNbreLignes)
                    {
                        intLigne = 0;
                    }
                    else
                    {
                        if (bSvtArg == true)
                        {
                            // Going forward from the last row stays on it. With 5 rows and the
                            // current row at 4, the result is 4. From row 2 it becomes 3.
                            if (dtgGrid.CurrentRow.Index >= intNbreLignes)
                            {
                                intLigne = intNbreLignes;
                            }
                            else
                            {
                                intLigne = checked(dtgGrid.CurrentRow.Index + 1);
                            }
                        }
                        else
                        {
                            // Going back from row 0 stays at 0, so the index never goes negative.
                            // From row 3 it becomes 2.
                            intLigne = dtgGrid.CurrentRow.Index <= 0
                                ? 0
                                : checked(dtgGrid.CurrentRow.Index - 1);
                        }
                    }
                    // Column 0 becomes the current cell of the chosen row. The grid is passed by
                    // ref to the shared helper.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, intLigne, 0, false);
                }
            }
        }

        /// <summary>
        /// Step forward through the files of a direct debit made of several files.
        /// </summary>
        private void cmdFileSvtOnEcheance_Click(Object sender, EventArgs e)
        {
            AffEcheancesFileSvtPcdt(true);
        }

        /// <summary>
        /// A new balloon tooltip is attached to the hovered control on each hover. The 150 ms
        /// AutomaticDelay also sets the related show and hide delays.
        /// </summary>
        private void cmdFileSvtOnEcheance_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Afficher le contenu du fichier suivant",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Le prélèvement contient plusieurs fichiers." + "\r\n" + "Ce bouton affiche le contenu du fichier suivant.");
        }

        /// <summary>
        /// Step back through the files of a direct debit made of several files.
        /// </summary>
        private void cmdFilePcdtOnEcheance_Click(Object sender, EventArgs e)
        {
            AffEcheancesFileSvtPcdt(false);
        }

        private void cmdFilePcdtOnEcheance_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Afficher le contenu du fichier précédent",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Le prélèvement contient plusieurs fichiers." + "\r\n" + "Ce bouton affiche le contenu du fichier précédent.");
        }

        /// <summary>
        /// Spreadsheet export of the due-date table. It shares the "XL" path with the matching menu
        /// item.
        /// </summary>
        private void cmdExportExcelPrlvt_Click(Object sender, EventArgs e)
        {
            ImprimerExportXlPrlvtSepaFrm("XL");
        }

        private void cmdExportExcelPrlvt_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Exporter vers Excel",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Exporter vers Excel le tableau des échéances");
        }

        /// <summary>
        /// Same action as the export button, reached from the menu.
        /// </summary>
        private void mnuExporterExcelPrlvtToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            ImprimerExportXlPrlvtSepaFrm("XL");
        }

        /// <summary>
        /// Print path, selected by the "E" output choice.
        /// </summary>
        private void cmdImprimerPrlvt_Click(Object sender, EventArgs e)
        {
            ImprimerExportXlPrlvtSepaFrm("E");
        }

        /// <summary>
        /// The preparation, file production and delete actions are defined in another part of this
        /// partial class. The buttons only call them.
        /// </summary>
        private void cmdPreparerPrlvt_Click(Object sender, EventArgs e)
        {
            PreparerPrlvtsFrm();
        }

        private void cmdProduireFichierPrlvt_Click(Object sender, EventArgs e)
        {
            ProduireFilePrlvtSepaFrm();
        }

        private void cmdSupprimerOneFilePrlvtSepa_Click(Object sender, EventArgs e)
        {
            SupprimerOneFilePrlvtFrm();
        }

        private void cmdSupprimerOneHistoPrlvtSepa_Click(Object sender, EventArgs e)
        {
            SupprimerOneSupraPrlvtInHistoFrm();
        }

        /// <summary>
        /// Same print action as cmdImprimerPrlvt, reached from the menu.
        /// </summary>
        private void mnuImprimerPrlvtToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            ImprimerExportXlPrlvtSepaFrm("E");
        }

        private void cmdImprimerPrlvt_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Impression des prélèvements",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Imprimer les prélèvements");
        }

        private void cmdPreparerPrlvt_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Préparation des prélèvements",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Préparer les prélèvements de l'entité et du mois courant");
        }

        private void cmdProduireFichierPrlvt_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Production du fichier des prélèvements",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Produire le fichier des prélèvements");
        }

        private void cmdRepreparerPrlvt_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "(re)Préparation des prélèvements",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Repréparer les prélèvements de l'entité et du mois courant");
        }

        private void cmdSupprimerOneHistoPrlvtSepa_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Suppression d'un prélèvement SEPA",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Supprimer le prélèvement sélectionné issu des données historiques");
        }

        private void cmdSupprimerOneFilePrlvtSepa_MouseHover(Object sender, EventArgs e)
        {
            var tt = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Suppression d'un fichier de prélèvement SEPA",
                AutomaticDelay = 150
            };
            tt.SetToolTip((Control)sender, "Supprimer le fichier de prélèvement sélectionné");
        }

        /// <summary>
        /// Builds the help text for the entity combo step by step, then shows it in the contextual
        /// help window. Two paragraphs depend on state: the storage folder is added only when an
        /// entity is selected, and the accounting-spreadsheet notes only when gbNewTimeBudgetFrm is
        /// true.
        /// </summary>
        private void cmdAideDbcEntite_Click(Object sender, EventArgs e)
        {
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            // The snapshot is needed only for the entity code and arguments used to resolve the
            // storage folder further down.
            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);
            string szMsgAideSepa = "Gestion des prélèvements SEPA dans Sage Production Experts" + "\r\n" + "\r\n";
            // Label and tab-page captions are inserted live, so the help text always names the
            // controls as they are currently labelled.
            szMsgAideSepa = szMsgAideSepa + "Une entité affichée dans la liste déroulante '" + lblDbcEntites.Text;
            szMsgAideSepa += "', doit avoir au moins un groupe de facturation, et ne pas être archivée.";
            szMsgAideSepa += "\r\n" + "\r\n";
            szMsgAideSepa += "C'est dans ce formulaire que vous pouvez modifier ";
            szMsgAideSepa += "l'identifiant créancier SEPA et ";
            szMsgAideSepa += "la banque de l'entité.";
            szMsgAideSepa += "\r\n" + "\r\n";
            szMsgAideSepa += "Si votre fichier de prélèvement n'est pas correct (échéances non valides,...) ";
            szMsgAideSepa += "ou a été supprimé par erreur, ";
            szMsgAideSepa += "il faut sélectionner dans '" + "Historique des prélèvements";
            szMsgAideSepa += "', le prélèvement existant, puis le supprimer. Cela rendra à nouveau disponible ";
            szMsgAideSepa += "pour un autre prélèvement, les échéances contenues dans le prélèvement incorrect.";
            szMsgAideSepa += "\r\n" + "\r\n";
            szMsgAideSepa += "Pour des raisons de cohérence des données (gestion des amendements dans le ";
            szMsgAideSepa += "fichier SEPA), il est fortement déconseillé de supprimer un prélèvement ";
            szMsgAideSepa += "existant, qui a été validé par la banque, dans '" + "Historique des prélèvements";
            szMsgAideSepa += "'.";
            szMsgAideSepa += "\r\n" + "\r\n";
            szMsgAideSepa += "Exemple. Votre fichier de prélèvement a été envoyé vers la banque. Au moins ";
            szMsgAideSepa += "une échéance a été acceptée. Pour pouvoir renvoyer le(s) échéance(s) rejetée(s), ";
            szMsgAideSepa += "nous vous conseillons de générer des prélèvements hors facture.";
            szMsgAideSepa += "\r\n" + "\r\n";
            szMsgAideSepa += "Recherche de la cohérence du prélèvement en cours avec les précédents. ";
            szMsgAideSepa += "La recherche des prélèvements précédents se fait avec le code 'dossier' de l'entité ";
            szMsgAideSepa += "et le code BIC de l'entité.";
            szMsgAideSepa += "\r\n" + "\r\n";
            szMsgAideSepa += "Les échéances préparées à partir des factures et affichées dans le tableau ";
            szMsgAideSepa += "sont celles du mois courant : le traitement prend en compte la date d'échéance ";
            szMsgAideSepa += "de la facture ou de l'échéancier de cette dernière.";
            szMsgAideSepa += "\r\n" + "\r\n";
            szMsgAideSepa = szMsgAideSepa + "Dans '" + TabPageFilesPrlvtExistants.Text + "', il est possible de charger ";
            szMsgAideSepa += "et donc consulter les données d'un fichier de prélèvement SEPA.";
            // szNullVide turns a null code into an empty string, so both a null code and an empty
            // code skip the folder paragraph.
            if (ClassesDAO.CopyLibrary.szNullVide(strPrelvtSepa.szCodeEntitePrlvt) != "")
            {
                szMsgAideSepa += "\r\n" + "\r\n";
                szMsgAideSepa += "Pour l'entité courante, les fichiers de prélèvements sont stockés dans ";
                // The folder path is computed from the entity code through EtatsPdf01. It is
                // computed only here, inside the non-empty check.
                szMsgAideSepa += "le répertoire " + ClassesDAO.EtatsPdf01.szRenvPathEntiteGestIntPrelevementSepa(ref strPrelvtSepa.strArg, strPrelvtSepa.szCodeEntitePrlvt) + ".";
            }

            // Extra instructions about the generated accounting spreadsheet appear only when this
            // form-level flag is set.
            if (gbNewTimeBudgetFrm == true)
            {
                szMsgAideSepa += "\r\n" + "\r\n";
                szMsgAideSepa += "Lors de la génération du fichier de prélèvement SEPA, création d’un fichier ";
                szMsgAideSepa += "XLS dans local/bases/temporaire. Son nom a comme format : ";
                szMsgAideSepa += "PrlvtSepaCompta01.<CodeEntite>.<Nom du fichier de prélèvement SEPA généré ";
                szMsgAideSepa += "sans l'extension XML>.<Mois de génération du prélèvement AAAA.MM.JJ>.XLS. ";
                szMsgAideSepa += "Pour transférer les écritures dans la compta de l’entité, il faut corriger le ";
                szMsgAideSepa += "compte de la ligne de contrepartie (413000), éventuellement le code journal, ";
                szMsgAideSepa += "puis faire un copier/coller dans la compta de l’entité. ";
                szMsgAideSepa += "Une écriture de contrepartie est générée dans ce fichier sur le compte 413000. ";
                szMsgAideSepa += "Les écritures sont contenues dans le journal «PR». " + "\r\n";
                szMsgAideSepa += "Le fichier XLS reste environ 7 jours dans local/bases/temporaire : ";
                szMsgAideSepa += "il ne faut pas oublier de le déplacer dans un autre répertoire, ";
                szMsgAideSepa += "une fois le prélèvement généré. " + "\r\n";
                szMsgAideSepa += "Dans le copier / coller, il ne faut pas prendre en compte la première ";
                szMsgAideSepa += "ligne de la feuille Excel.";
            }
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAideSepa);
        }

        /// <summary>
        /// Static help for the check box that splits the generated XML file by sequence type.
        /// </summary>
        private void cmdAideChkGenererUnFichierXmlParTypeSequenceSepa_Click(Object sender, EventArgs e)
        {
            string szMsgAide = "Cette coche permet de générer un fichier de prélèvement par ";
            szMsgAide += "type de séquence (first, récurrent, ponctuel, final). ";
            szMsgAide += "\r\n";
            szMsgAide += "Certaines banques n’acceptent pas de fichier Xml avec plusieurs types de séquence. ";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
        }

        /// <summary>
        /// The help text shows how a RUM is built. With radical ETOILE, last number 10 and 7
        /// digits, the next number is 10 + 1 = 11, left-padded with zeros to 7 digits:
        /// ETOILE0000011.
        /// </summary>
        private void cmdAideTxtNbreChiffresInNumeroRUMSepaEntite_Click(Object sender, EventArgs e)
        {
            // The group-box and label captions are read at click time, so the text follows
            // whatever the labels currently display.
            string szMsgAide = grpGestionRUMSepa.Text + " dans Sage Production Experts" + "\r\n" + "\r\n";
            szMsgAide += "Vous pouvez définir la façon dont le RUM sera généré automatiquement par ";
            szMsgAide = szMsgAide + "Sage Production Experts." + Strings.Space(1);
            szMsgAide = szMsgAide + "Le chiffre affecté au RUM correspond au '" + lblDernierNumeroRUMAttribueSepaEntite.Text;
            szMsgAide += "', qui s'incrémente de 1 à chaque génération automatique du RUM. ";
            szMsgAide += "\r\n" + "\r\n";
            szMsgAide = szMsgAide + "Exemple. '" + lblRadicalRUMSepaEntite.Text;
            szMsgAide = szMsgAide + "' : ETOILE. '" + lblDernierNumeroRUMAttribueSepaEntite.Text;
            szMsgAide = szMsgAide + "' : 10. '" + lblNbreChiffresInNumeroRUMSepaEntite.Text + "' : 7. ";
            szMsgAide += "Le prochain RUM attribué à un dossier client sera : 'ETOILE0000011'.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
        }

        /// <summary>
        /// Simplified export of the data for the pre-printed SEPA forms. The only difference from
        /// the detailed variant below is which PrelvtSEPA01 method receives the snapshot.
        /// </summary>
        private void mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);
            ClassesDAO.PrelvtSEPA01.LancerExportExcelDatasPreImprimeSepaSimplifie(ref strPrelvtSepa);
        }

        private void mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);
            ClassesDAO.PrelvtSEPA01.LancerExportExcelDatasPreImprimeSepaDetaille(ref strPrelvtSepa);
        }

        /// <summary>
        /// Opens the mandate-correction dialog with the current entity, the combo-month range, the
        /// due-date selection range and the year. It reloads the entity data only if the dialog
        /// reports that mandates changed.
        /// </summary>
        private void mnuCorrigerMandatsSEPAToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            var frmPrelvtSEPA08 = new FrmPrelvtSEPA08(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            // These fields must be set before ShowDialog, because the dialog reads them as its
            // input context.
            frmPrelvtSEPA08.gszCodeEntiteFrm = strPrelvtSepa.szCodeEntitePrlvt;
            frmPrelvtSEPA08.gvDateDebutMoisDbComboFrm = strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth;
            frmPrelvtSEPA08.gvDateFinMoisDbComboFrm = strPrelvtSepa.vDateFinPrlvtFromDbComboMonth;
            frmPrelvtSEPA08.gvDateDebutMoisSelEcheanceFrm = strPrelvtSepa.vDateDebutPrlvtSelEcheance;
            frmPrelvtSEPA08.gvDateFinMoisSelEcheanceFrm = strPrelvtSepa.vDateFinPrlvtSelEcheance;
            frmPrelvtSEPA08.gvlYearPrlvtFrm = strPrelvtSepa.vlYearPrlvt;

            // Modal call. The flag below is read only after the dialog has closed.
            frmPrelvtSEPA08.ShowDialog();

            if (frmPrelvtSEPA08.gbDatasMandatsSepaModifiedFrm == true)
            {
                // Without this reload, the form would keep showing the mandate data as it was
                // before the correction.
                LoadDatasForOneEntiteAfterChgtFrm(true, false);
            }
        }

        /// <summary>
        /// Same pattern as the mandate correction, for assigning the signature dates of RUM
        /// mandates. Reloading depends on gbDatesSignatureRUMAffectedFrm.
        /// </summary>
        private void mnuAffecterDateSignateurMandatSEPAToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            var frmPrelvtSEPA07 = new FrmPrelvtSEPA07(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            frmPrelvtSEPA07.gszCodeEntiteFrm = strPrelvtSepa.szCodeEntitePrlvt;
            frmPrelvtSEPA07.gvDateDebutMoisDbComboFrm = strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth;
            frmPrelvtSEPA07.gvDateFinMoisDbComboFrm = strPrelvtSepa.vDateFinPrlvtFromDbComboMonth;
            frmPrelvtSEPA07.gvDateDebutMoisSelEcheanceFrm = strPrelvtSepa.vDateDebutPrlvtSelEcheance;
            frmPrelvtSEPA07.gvDateFinMoisSelEcheanceFrm = strPrelvtSepa.vDateFinPrlvtSelEcheance;
            frmPrelvtSEPA07.gvlYearPrlvtFrm = strPrelvtSepa.vlYearPrlvt;

            frmPrelvtSEPA07.ShowDialog();

            if (frmPrelvtSEPA07.gbDatesSignatureRUMAffectedFrm == true)
            {
                LoadDatasForOneEntiteAfterChgtFrm(true, false);
            }
        }

        /// <summary>
        /// Same pattern again, for assigning RUMs to client files. The reload happens only when the
        /// dialog set gbNewRUMAffectedFrm.
        /// </summary>
        private void mnuAffecterRUMToDossiersToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            var frmPrelvtSEPA05 = new FrmPrelvtSEPA05(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            frmPrelvtSEPA05.gszCodeEntiteFrm = strPrelvtSepa.szCodeEntitePrlvt;
            frmPrelvtSEPA05.gvDateDebutMoisDbComboFrm = strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth;
            frmPrelvtSEPA05.gvDateFinMoisDbComboFrm = strPrelvtSepa.vDateFinPrlvtFromDbComboMonth;
            frmPrelvtSEPA05.gvDateDebutMoisSelEcheanceFrm = strPrelvtSepa.vDateDebutPrlvtSelEcheance;
            frmPrelvtSEPA05.gvDateFinMoisSelEcheanceFrm = strPrelvtSepa.vDateFinPrlvtSelEcheance;
            frmPrelvtSEPA05.gvlYearPrlvtFrm = strPrelvtSepa.vlYearPrlvt;

            frmPrelvtSEPA05.ShowDialog();

            if (frmPrelvtSEPA05.gbNewRUMAffectedFrm == true)
            {
                LoadDatasForOneEntiteAfterChgtFrm(true, false);
            }
        }

        /// <summary>
        /// Writes the entity's creditor identifier, RUM radical, last RUM number, RUM digit count
        /// and split-by-sequence choice to its DossierQuatre record. Nothing is written while
        /// gbLoadDatasEntiteOnFrm is true. Any code that fills these controls while that flag is
        /// set therefore triggers the change events without saving.
        /// </summary>
        private void EnregDatasBanqueEntiteFrm()
        {
            if (gbLoadDatasEntiteOnFrm == false)
            {
                StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
                var rstTableDossierQuatre = new Tables.TableDossierQuatre();

                // The snapshot supplies strArg and strDosEntite, which locate the database and the
                // entity's record.
                TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

                //=== Ouvrir base.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrelvtSepa.strArg, 3, EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));
                // The record is loaded first so that fields this method does not set keep their
                // stored values in the update below.
                ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strPrelvtSepa.strArg, rstTableDossierQuatre, strPrelvtSepa.strDosEntite);
                // Each call rewrites all four text fields from their text boxes, whichever control
                // raised the event.
                rstTableDossierQuatre.vszDoqIdentifiantCreancierSEPA = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtIdentifCreancierSEPA.Text, true);
                rstTableDossierQuatre.vszDoqRadicalRUMSepaEntite = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtRadicalRUMSepaEntite.Text, true);
                // The text is first normalised by vszRenvoieVariantChaine and then converted to an
                // integer for the numeric column. The same applies to the digit count below.
                rstTableDossierQuatre.vlDoqDernierNumeroRUMAttribueSepaEntite = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDernierNumeroRUMAttribueSepaEntite.Text, true), true, false);
                rstTableDossierQuatre.vlDoqNbreChiffresInNumeroRUMSepaEntite = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNbreChiffresInNumeroRUMSepaEntite.Text, true), true, false);

                // The banking-information code is derived from the text shown in
                // dbcInformationsBancairesMission. It decides which of the two check-box columns
                // receives the value.
                switch (ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcInformationsBancairesMission)))
                {
                    case "PAYE":
                        // The check-box state is converted to an integer before it is stored in
                        // the column.
                        rstTableDossierQuatre.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererUnFichierXmlParTypeSequenceSepa, false));
                        break;
                    case "GESCAB":
                        rstTableDossierQuatre.viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererUnFichierXmlParTypeSequenceSepa, false));
                        break;
                    // Any other code, including no match, writes to the same column as "PAYE".
                    default:
                        rstTableDossierQuatre.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererUnFichierXmlParTypeSequenceSepa, false));
                        break;
                }

                // EnumCloseDatabase.Yes is passed to the update, and the base is closed explicitly
                // on the next line as well.
                ClassesDAO.UpdateTables03.bUpdateEnregTableDossierQuatre(ref rstTableDossierQuatre, ref strPrelvtSepa.strDosEntite, EnumCloseDatabase.Yes);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrelvtSepa.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Ticking or unticking the box saves all the bank and RUM settings at once.
        /// </summary>
        private void chkGenererUnFichierXmlParTypeSequenceSepa_CheckedChanged(Object eventSender, EventArgs eventArgs)
        {
            EnregDatasBanqueEntiteFrm();
        }

        /// <summary>
        /// The save runs on Validating, so it happens when focus leaves the creditor identifier
        /// box. The CancelEventArgs are not used, so focus is never held back.
        /// </summary>
        private void txtIdentifCreancierSEPA_Validating(Object eventSender, CancelEventArgs eventArgs)
        {
            EnregDatasBanqueEntiteFrm();
        }

        /// <summary>
        /// Rewrites both selection text boxes so that the start and end dates fall back to the
        /// boundaries of the month picked in the combo. When the month start is null, both dates
        /// stay null and both boxes are filled from null.
        /// </summary>
        private void ValidatedTxtDateDebutFinSelEcheanceFrm()
        {
            StruPrlvtSepa strPrelvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPrlvtSepaFrm(ref strPrelvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            DateTime? vDateDebutPrlvtSelEcheance = null;
            DateTime? vDateFinPrlvtSelEcheance = null;

            //=== Affecter les dates sélectionnées par défaut.
            if ((ClassesDAO.CopyLibrary.bTesteIsNull(strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth) == false))
            {
                vDateDebutPrlvtSelEcheance = strPrelvtSepa.vDateDebutPrlvtSelEcheance;
                vDateFinPrlvtSelEcheance = strPrelvtSepa.vDateFinPrlvtSelEcheance;
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrelvtSepa.vDateDebutPrlvtSelEcheance) == false)
                {
                    // The start date is replaced by the month start when either comparison reports
                    // a positive result: selection start compared with month start, or month end
                    // compared with selection start.
                    if ((ClassesDAO.CopyLibrary.iCompDate(strPrelvtSepa.vDateDebutPrlvtSelEcheance, strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth) > 0) || (ClassesDAO.CopyLibrary.iCompDate(strPrelvtSepa.vDateFinPrlvtFromDbComboMonth, strPrelvtSepa.vDateDebutPrlvtSelEcheance) > 0))
                    {
                        vDateDebutPrlvtSelEcheance = strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth;
                    }
                }
                else
                {
                    // An empty selection start takes the month start.
                    vDateDebutPrlvtSelEcheance = strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth;
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrelvtSepa.vDateFinPrlvtSelEcheance) == false)
                {
                    // The end date goes through the same two-way test. Its first comparison is
                    // against the month start and its second against the month end. When either is
                    // positive, the end date becomes the month end.
                    if ((ClassesDAO.CopyLibrary.iCompDate(strPrelvtSepa.vDateFinPrlvtSelEcheance, strPrelvtSepa.vDateDebutPrlvtFromDbComboMonth) > 0) || (ClassesDAO.CopyLibrary.iCompDate(strPrelvtSepa.vDateFinPrlvtFromDbComboMonth, strPrelvtSepa.vDateFinPrlvtSelEcheance) > 0))
                    {
                        vDateFinPrlvtSelEcheance = strPrelvtSepa.vDateFinPrlvtFromDbComboMonth;
                    }
                }
                else
                {
                    // An empty selection end takes the month end.
                    vDateFinPrlvtSelEcheance = strPrelvtSepa.vDateFinPrlvtFromDbComboMonth;
                }
            }
            // Both boxes are refilled in one fixed date format through
            // szRenvoieDatePourExportCoala, which also normalises the text the user typed.
            txtDateDebutSelEcheance.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateDebutPrlvtSelEcheance);
            txtDateFinSelEcheance.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateFinPrlvtSelEcheance);
        }

        /// <summary>
        /// Leaving either date box re-checks both dates, since either edit can affect the range.
        /// </summary>
        private void txtDateDebutSelEcheance_Validated(Object eventSender, EventArgs eventArgs)
        {
            ValidatedTxtDateDebutFinSelEcheanceFrm();
        }

        private void txtDateFinSelEcheance_Validated(Object eventSender, EventArgs eventArgs)
        {
            ValidatedTxtDateDebutFinSelEcheanceFrm();
        }

        /// <summary>
        /// The grid events below forward to the shared DataGridView01 handlers, so every grid on
        /// the form gets the same behaviour.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }


        #endregion

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose and only when it
        /// exists, then lets the base Form release the rest.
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
