/*
 * Lists locked invoices of one entity, optionally narrowed to a group and a dossier, for the month
 * that ends at the processing period end. It shows them in a grid with a send checkbox and an
 * email address, copies them to a work table for an Excel export, and sends the checked ones by
 * mail. ChargerTableauGeneriqueEnvoyerParMailFactures builds the columns and fills the grid from
 * szRenvQryEnvoyerParMailFactures. The export and send methods then read the grid back by fixed
 * column positions 6 and 8, so the grid must be loaded first. All methods share one
 * StruGridGenerForm passed by reference, which carries the grid, filters, connection arguments and
 * export settings.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using Microsoft.VisualBasic;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Every method works on the caller's StruGridGenerForm, and none keeps per-call data in its
    /// own fields.
    /// </summary>
    public class GestionEnvoiMailsFact01
    {
        /// <summary>
        /// Context given by the caller and passed on unchanged to the forms and helper objects this
        /// class creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies every library, database, grid and temp-table helper called below, so all SQL
        /// building and ADO access goes through it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Stores the shared context and builds the helper objects with that same context.
        /// </summary>
        public GestionEnvoiMailsFact01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Adds the nine columns in a fixed order: 0 send checkbox, 1 group, 2 dossier name, 3
        /// mission label, 4 invoice number, 5 amount, 6 email, 7 last send date, 8 hidden invoice
        /// id. The indexes 0 to 8 used here match the added columns only if the grid has no columns
        /// after the preparation call.
        /// </summary>
        private void CreeColonnesTableauEnvoyerParMailFactures(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn myColoCheckbox = new DataGridViewCheckBoxColumn();

            // Runs the shared grid preparation before any column is added, so the columns added
            // here come after that setup.
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            myColoCheckbox = new DataGridViewCheckBoxColumn();
            myColoCheckbox.HeaderText = "Envoyer";
            myColoCheckbox.Name = "coloEnvoyerFactureMail";
            strGridGenerFormArg.grdDataGrid.Columns.Add(myColoCheckbox);
            {
                // The checkbox is the only editable column, and its header gets the context menu
                // taken from the shared structure.
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[0];
                ColumnInfo.Visible = true;
                ColumnInfo.ReadOnly = false;
                ColumnInfo.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
                ColumnInfo.Width = 60;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupe", "Groupe");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[1];
                // Missions10 decides from the shared structure whether the group column is shown.
                ColumnInfo.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
                ColumnInfo.ReadOnly = true;
                ColumnInfo.Width = 70;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[2];
                ColumnInfo.Visible = true;
                ColumnInfo.ReadOnly = true;
                ColumnInfo.Width = 150;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[3];
                ColumnInfo.Visible = true;
                ColumnInfo.ReadOnly = true;
                ColumnInfo.Width = 120;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNumeroPieceFacture", "No facture");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[4];
                ColumnInfo.Visible = true;
                ColumnInfo.ReadOnly = true;
                ColumnInfo.Width = 150;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantTTC", "Montant TTC");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[5];
                ColumnInfo.Visible = true;
                ColumnInfo.ReadOnly = true;
                ColumnInfo.Width = 70;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloAdresseMailFacture", "Adresse email");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[6];
                ColumnInfo.Visible = true;
                ColumnInfo.ReadOnly = true;
                ColumnInfo.Width = 200;
            }

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDernEnvoiMailFacture", "Date dernier envoi");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[7];
                // Shown only in "all invoices" mode; otherwise the query drops every invoice that
                // already has a FactureMail row.
                ColumnInfo.Visible = strGridGenerFormArg.strAddMissionGrid01.bAfficherToutesFactures;
                ColumnInfo.ReadOnly = true;
                ColumnInfo.Width = 150;
            }

            // Hidden column holding facNoEnreg as text; the export and send methods read it back
            // at index 8 to identify the invoice of each row.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloFacNoEnreg", "facNoEnreg");
            {
                var ColumnInfo = strGridGenerFormArg.grdDataGrid.Columns[8];
                ColumnInfo.Visible = false;
                ColumnInfo.ReadOnly = true;
            }
        }


        /// <summary>
        /// Builds the SELECT used both to fill the grid and to fill the work table. Entity is
        /// always filtered, while group and dossier are added only when their codes are non-empty.
        /// The date range runs from the month start that vRechDateDebMois derives from the period
        /// end, up to that period end, both bounds inclusive.
        /// </summary>
        private string szRenvQryEnvoyerParMailFactures(ref StruGridGenerForm strGridGenerFormArg)
        {
            string functionReturnValue = null;
            string szSql = null;

            // Fac01.* carries the invoice, group, dossier and mission columns that the loaders
            // read by name. The extra columns give the latest send date and the two candidate
            // email addresses.
            szSql = "Select Fac01.*, Fma01.MaxFmaDateEnvoiMail001, ";
            szSql = szSql + "Dma01.dmaAdresseEmailFacture, Dos01.dosEmail ";
            szSql = szSql + " From viewListeFacturesEntiteGroupe04 As Fac01 ";
            // LEFT JOINs keep an invoice even when it has no send history, no DossierMail row or
            // no Dossiers row; those columns then come back null.
            szSql = szSql + " LEFT JOIN viewFactureMail01 As Fma01 ON (Fac01.facNoEnreg = Fma01.fmaNoEnregFac) ";
            szSql = szSql + " LEFT JOIN DossierMail As Dma01 ON (Fac01.dosNoEnreg = Dma01.dmaNoEnregDos) ";
            szSql = szSql + " LEFT JOIN Dossiers As Dos01 ON (Fac01.dosNoEnreg = Dos01.dosNoEnreg) ";

            szSql = szSql + " Where" + Strings.Space(1);
            szSql = szSql + "Fac01.grpCodeEntite = ";
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeEntiteFrm, false);
            // An empty or null group code means no group filter, so every group of the entity is
            // listed.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.szCodeGroupeFrm)) > 0)
            {
                szSql = szSql + " AND Fac01.grpCodeGroupe = ";
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeGroupeFrm, false);
            }
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier)) > 0)
            {
                szSql = szSql + " AND Fac01.dosCodeDossier = ";
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
            }
            szSql = szSql + " And Fac01.facDate <= ";
            szSql = szSql + ClassesDAO.Library.szRenvDateSQL(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst), true, false);
            szSql = szSql + " And Fac01.facDate >= ";
            szSql = szSql + ClassesDAO.Library.szRenvDateSQL(ClassesDAO.CopyLibrary.vRechDateDebMois(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst)), true, false);
            // Keeps only invoices whose facRepriseAn is 0 or null and whose facVerrouillee equals
            // 1; a null lock flag counts as unlocked and is excluded.
            szSql = szSql + " And IsNull(Fac01.facRepriseAn, 0) = 0 ";
            szSql = szSql + " And IsNull(Fac01.facVerrouillee, 0) = 1 ";
            // Outside "all invoices" mode, an invoice with even one FactureMail row is left out,
            // so it will not be offered again.
            if (!strGridGenerFormArg.strAddMissionGrid01.bAfficherToutesFactures)
            {
                szSql = szSql + " And Fac01.facNoEnreg Not In (Select fmaNoEnregFac From FactureMail) ";
            }
            if (strGridGenerFormArg.strFiltrePrcp01.strImprFactureXml.bOnlyPHFForImprFacFrm)
            {
                szSql = szSql + " And Fac01.facEtat = ";
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("H", false) + Strings.Space(1);
            }
            else
            {
                szSql = szSql + " And Fac01.facEtat In (";
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("I", true);
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("C", false);
                szSql = szSql + ")" + Strings.Space(1);
            }
            // The grid load and the work-table fill both rely on this ordering. Row N of the grid
            // and work-table row tfzNoEnreg = N then point to the same invoice, as long as the
            // data does not change between the two calls.
            szSql = szSql + " ORDER BY Fac01.grpCodeGroupe, Fac01.dosNomDossier, Fac01.facNumeroPiece";
            functionReturnValue = szSql;

            return functionReturnValue;
        }

        /// <summary>
        /// Opens the database, builds the columns, then adds one grid row per query record in query
        /// order and closes the recordset and connection.
        /// </summary>
        public void ChargerTableauGeneriqueEnvoyerParMailFactures(ref StruGridGenerForm strGridGenerFormArg)
        {
            Recordset RcdLocal = new Recordset();

            // SIEGE EST MONO ASSOCIE EST S2 ****************************************************************************************
            // Operation par siege et groupe ****************************************************************************************

            // Recuperer la source - charger les enregistrements du tableau generique
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, 0);

            // Determiner l'etat des colonnes du tableau
            CreeColonnesTableauEnvoyerParMailFactures(ref strGridGenerFormArg);

            // The columns are created before the query runs, so the grid layout exists even when
            // no invoice matches.
            string szSql = szRenvQryEnvoyerParMailFactures(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RcdLocal, szSql, strGridGenerFormArg.strArg);
            // With no matching records the grid keeps its columns and gets no rows.
            if (RcdLocal.RecordCount > 0)
            {
                RcdLocal.MoveFirst();
                bool bExitLoop = false;
                // Index of the row just added; it starts at 0, so it matches Rows.Add only when
                // the grid has no rows at the start.
                var EnregLigneGrille = default(int);
                while (!bExitLoop)
                {
                    if (!RcdLocal.EOF)
                    {
                        // On ajoute une ligne a la grille
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // Donnees specifiques
                        string MyAdresseEmailfacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdLocal, "dmaAdresseEmailFacture");
                        // Address fallback: the dossier's invoice mail address is used when set,
                        // otherwise the dossier's general dosEmail. For example, a null
                        // dmaAdresseEmailFacture with a filled dosEmail shows dosEmail in column
                        // 6.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(MyAdresseEmailfacture)) == 0)
                        {
                            MyAdresseEmailfacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdLocal, "dosEmail");
                        }

                        strGridGenerFormArg.grdDataGrid[1, EnregLigneGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdLocal, "grpCodeGroupe");
                        strGridGenerFormArg.grdDataGrid[2, EnregLigneGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdLocal, "dosNomDossier");
                        strGridGenerFormArg.grdDataGrid[3, EnregLigneGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdLocal, "lfaLibelleMission001");
                        strGridGenerFormArg.grdDataGrid[4, EnregLigneGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdLocal, "facNumeroPiece");
                        // Amount is formatted with the number of decimals returned for the
                        // currency, then turned into a grid string.
                        strGridGenerFormArg.grdDataGrid[5, EnregLigneGrille].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RcdLocal, "lfaMontantTTC001"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strGridGenerFormArg.grdDataGrid[6, EnregLigneGrille].Value = MyAdresseEmailfacture;
                        // Last send date comes from the joined view and is formatted by the export
                        // date routine; column 7 may be hidden (see its set-up).
                        strGridGenerFormArg.grdDataGrid[7, EnregLigneGrille].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(RcdLocal, "MaxFmaDateEnvoiMail001"));
                        // Invoice id is stored as text; the send and export methods parse it back
                        // to an integer.
                        strGridGenerFormArg.grdDataGrid[8, EnregLigneGrille].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdLocal, "facNoEnreg")));

                        // Moving to the next record before the index increment keeps record and
                        // row in step; reaching EOF sets the exit flag on the next pass.
                        RcdLocal.MoveNext();
                        EnregLigneGrille++;
                }
                    else
            {
                bExitLoop = true;
            }
            }
            }

            // The recordset is closed before the connection that opened it.
            RcdLocal.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Refills TempFactureMail for the EXP_XLS_EMAILFACT code from the same query as the grid.
        /// It then completes labels by SQL joins and copies each grid row's checkbox and address
        /// into the matching work-table row. Old rows for that code are deleted first, so repeated
        /// exports do not stack rows.
        /// </summary>
        private void RemplirTableTempFactureMail(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Fonction generique pour remplir la table de travail

            string szSql = null;
            Recordset RcdLocal = new Recordset();

            // SIEGE EST MONO ASSOCIE EST S2 ****************************************************************************************
            // Operation par siege et groupe ****************************************************************************************

            // Recuperer la source - charger les enregistrements du tableau generique
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, 0);

            // Supprimer les anciens enregistrements du tableau de travail
            ClassesDAO.SupprTablesTemp01.SupprTempFactureMail(strGridGenerFormArg.strArg, "EXP_XLS_EMAILFACT");

            // Toujours fermer le RcdDest de la table de travail avant operation
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strRcdDestTfz, strGridGenerFormArg.strArg);

            szSql = szRenvQryEnvoyerParMailFactures(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RcdLocal, szSql, strGridGenerFormArg.strArg);
            if (RcdLocal.RecordCount > 0)
            {
                RcdLocal.MoveFirst();
                bool bExitLoop = false;
                // Sequence number of the record in query order, starting at 0; it becomes
                // tfzNoEnreg and is later matched to the grid row index.
                int EnregPourRecordHistorique = default;
                while (!bExitLoop)
                {
                    if (RcdLocal.EOF == false)
                    {
                        // Ajouter les champs du tableau de destination
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strRcdDestTfz, strGridGenerFormArg.strArg);

                        // Donnees communes utilisateurs entreprise
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzNoPoste", strGridGenerFormArg.strArg.GetUserIdCoalaFrm());

                        // Donnees specifiques
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzCodeApplication", "EXP_XLS_EMAILFACT");
                        // tfzNoEnreg holds the position, not an id, and is what links each
                        // work-table row to a grid row.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzNoEnreg", EnregPourRecordHistorique);
                        // The invoice id is written to both tfzIdentifiantFacture and
                        // tfzNoEnregFac; the row match below uses tfzNoEnregFac.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzIdentifiantFacture", RcdLocal, "facNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzNoEnregFac", RcdLocal, "facNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzCodeEntite", RcdLocal, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzCodeGroupe", RcdLocal, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzCodeDossier", RcdLocal, "dosCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzLibelleDossier", RcdLocal, "dosNomDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzCodeMission", RcdLocal, "lfaCodeMission001");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzLibelleMission", RcdLocal, "lfaLibelleMission001");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzCodeMillesime", RcdLocal, "lfaMillesimeMission001");
                        // The collaborator code is the current user id, which the collaborator
                        // UPDATE below uses to find the name and number.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzCodeCollabo", strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzFmaDateEnvoiMail", ClassesDAO.CopyLibrary.vDateJour());

                        // Infos envois mails
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzFmaDateEnvoiMail", RcdLocal, "MaxFmaDateEnvoiMail001");
                        // Only the DossierMail address is copied here; when it is empty the grid's
                        // address fills it later, and dosEmail is kept in its own column.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzFmaAdresseEmailEnvoi", RcdLocal, "dmaAdresseEmailFacture");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzDosEmail", RcdLocal, "dosEmail");

                        // complement info facture
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzNoPieceFacture", RcdLocal, "facNumeroPiece");
                        // Raw amount from the query, not the formatted string shown in the grid.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strRcdDestTfz.rcdDest, "tfzMontantTTCFacture", RcdLocal, "lfaMontantTTC001");

                        // Apres l'ajout des champs, il faut imperativement mettre a jour les modifications sur la table de travail
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strRcdDestTfz, strGridGenerFormArg.strArg);

                        RcdLocal.MoveNext();
                        EnregPourRecordHistorique++;
                }
                    else
            {
                bExitLoop = true;
            }
            }
            }

            RcdLocal.Close();
            // The destination recordset is closed before the UPDATE statements, which run as
            // separate SQL commands on the work table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strRcdDestTfz, strGridGenerFormArg.strArg);

            // Mise a jour libelle Entite
            szSql = "UPDATE TempFactureMail ";
            szSql = szSql + "Set TempFactureMail.tfzLibelleEntite = Dossiers.dosNomDossier ";
            szSql = szSql + "From TempFactureMail, Dossiers ";
            szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFactureMail(strGridGenerFormArg.strArg, "EXP_XLS_EMAILFACT");
            szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
            szSql = szSql + "TempFactureMail.tfzCodeEntite = Dossiers.dosCodeDossier";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, 0, EnumQUOTED_IDENTIFIER.No);

            // Mise a jour libelle Colloabo
            szSql = "UPDATE TempFactureMail ";
            szSql = szSql + "Set TempFactureMail.tfzLibelleCollabo = Collaborateurs.colNomCollabo, ";
            szSql = szSql + "TempFactureMail.tfzFmaNoEnregCol = Collaborateurs.colNoEnreg ";
            szSql = szSql + "From TempFactureMail, Collaborateurs ";
            szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFactureMail(strGridGenerFormArg.strArg, "EXP_XLS_EMAILFACT");
            szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
            szSql = szSql + "TempFactureMail.tfzCodeCollabo = Collaborateurs.colCodeCollabo";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, 0, EnumQUOTED_IDENTIFIER.No);

            {
                // Walks every grid row and updates only the work-table row whose tfzNoEnregFac
                // equals the row's hidden invoice id and whose tfzNoEnreg equals the row index. If
                // either differs, the UPDATEs for that row match nothing.
                for (var integerIdxRow = 0; integerIdxRow <= (strGridGenerFormArg.grdDataGrid.Rows.Count - 1); integerIdxRow++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = integerIdxRow;
                    // The checkbox column index comes from lNoColCocherDecocher in the shared
                    // structure, not from a fixed position.
                    bool bDossierSelectionnePourFacturation = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                    // Column 6 holds the address chosen at load time, which may be the dosEmail
                    // fallback.
                    string szAdresseMailColonneGrille = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[6].Value, true);
                    // The hidden id text is normalised for the decimal separator, then converted
                    // to a nullable integer.
                    int? iNoEnregFacturation = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[8, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value), true, true);

                    string szSqlWhereForEnreg = Strings.Space(1) + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFactureMail(strGridGenerFormArg.strArg, "EXP_XLS_EMAILFACT");
                    szSqlWhereForEnreg = szSqlWhereForEnreg + Strings.Space(1) + "And" + Strings.Space(1);
                    szSqlWhereForEnreg = szSqlWhereForEnreg + "IsNull(tfzNoEnregFac, 0) = ";
                    szSqlWhereForEnreg = szSqlWhereForEnreg + ClassesDAO.Library.szRenvNbreSQLInteger(iNoEnregFacturation, false);

                    szSqlWhereForEnreg = szSqlWhereForEnreg + Strings.Space(1) + "And" + Strings.Space(1);
                    szSqlWhereForEnreg = szSqlWhereForEnreg + "IsNull(tfzNoEnreg, 0) = ";
                    szSqlWhereForEnreg = szSqlWhereForEnreg + ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.vlNoEnregLigne, false);

                    // Mise a jour adresse mail specifique ligne
                    if (ClassesDAO.CopyLibrary.szNullVide(szAdresseMailColonneGrille) != "")
                    {
                        szSql = "UPDATE TempFactureMail ";
                        szSql = szSql + "Set tfzFmaAdresseEmailEnvoi = ";
                        szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(szAdresseMailColonneGrille, false);
                        szSql = szSql + szSqlWhereForEnreg;
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "IsNull(tfzFmaAdresseEmailEnvoi, '') = ''";
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, 0, EnumQUOTED_IDENTIFIER.No);
                    }

                    // Mise a jour etat tfzFactureEnvoyeeParMail
                    szSql = "UPDATE TempFactureMail ";
                    szSql = szSql + "Set tfzFactureEnvoyeeParMail = ";
                    szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bDossierSelectionnePourFacturation), false);
                    szSql = szSql + szSqlWhereForEnreg;
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, 0, EnumQUOTED_IDENTIFIER.No);
                }
            }

            // The connection opened at the start stays open through the UPDATE loop and is closed
            // only here.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Refills the work table from the grid, then fills the export settings of strFiltrePrcp01
        /// and hands them to AttacherTable01, which runs the export.
        /// </summary>
        public void ExportExcelTableauGeneriqueEnvoyerParMailFactures(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Fonction generique pour exporter Excel le grid simple

            string myQueryWhereForEnreg = null;
            int lAnnee = default;
            // ********************************************************************************************
            // ************************** REMPLIR LA TABLE DE TRAVAIL *************************************
            RemplirTableTempFactureMail(ref strGridGenerFormArg);
            // ********************************************************************************************

            // ********************************************************************************************
            // ************** PREPARER LES PARAMETRES POUR EXPORT VERS EXCEL ******************************
            {
                // Nom de la table a exporter
                string MyTableName = "TempFactureMail";

                // Condition de selection - champs a utiliser pour le criteres de selection des enregistrement
                myQueryWhereForEnreg = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFactureMail(strGridGenerFormArg.strArg, "EXP_XLS_EMAILFACT");

                // Champs a exporter (pas de "*" - liste de champs separes par des ",")
                string ChampsAffich = "";

                // Nom du fichier specifique a exporter
                string myNomFichierExcelPourExport = "EnvoiFacturesMail";
                // The file name carries the year of today's date: for a current year YYYY the name
                // becomes EnvoiFacturesMail.YYYY.Xlsx.
                lAnnee = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
                myNomFichierExcelPourExport = myNomFichierExcelPourExport + "." + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lAnnee));
                myNomFichierExcelPourExport = myNomFichierExcelPourExport + ".Xlsx";
                // Affectation des parametres dans la structure gscQueryFiltreRqtExcel01

                strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = ChampsAffich;
                // The export reads these fields from strFiltrePrcp01, so they must be set before
                // the call below.
                strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = myQueryWhereForEnreg;
                strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = MyTableName;
                strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = myNomFichierExcelPourExport;
            }
        // ********************************************************************************************

        // ********************************************************************************************
        // ********************** LANCER EXPORT PROPREMENT DIT DANS UN TYPE ODBC ALIMENTANT MSEXCEL ***
            AttacherTable01 frmTempo = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            frmTempo.LancerExportVersExcelDAOWithStruFiltrePrcp01(strGridGenerFormArg.strArg, strGridGenerFormArg.strFiltrePrcp01, true);
        }

        /// <summary>
        /// Sends each checked invoice by mail, one invoice per call to FactureMail01. It then
        /// reports the collected errors and restores the counter display saved at the start.
        /// </summary>
        public void EnregistrerCocherDecocherTableauEnvoyerParMailFactures(ref StruGridGenerForm strGridGenerFormArg)
        {
            int? iNoEnregFacturation;
            // One FactureMail01 instance is reused for every checked row.
            var frmFactureMail = new FactureMail01(ArgumentsDAO, ClassesDAO);

            // Operation sur les controles de la page *******************************************************************************
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // Clears the error table for the invoice print code before sending, so the report
            // shows only errors from this run; the connection is closed again before the loop.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, 0);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strGridGenerFormArg.strArg, strGridGenerFormArg.strArg.strArgConst.vszCodeAppliCptaImprFact);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            // Walks every grid row; unchecked rows are skipped without any database access.
            for (var IntegerIdxRow = 0; IntegerIdxRow <= (strGridGenerFormArg.grdDataGrid.Rows.Count - 1); IntegerIdxRow++)
            {
                strGridGenerFormArg.vlNoEnregLigne = IntegerIdxRow;
                bool bSaveFacture = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                if (bSaveFacture)
                {
                    // The invoice id is read from hidden column 8 with the same conversion the
                    // export uses.
                    iNoEnregFacturation = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[8, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value), true, true); // Integer
                    // strArg is passed by reference, so the send call can change the shared
                    // arguments seen by later iterations.
                    frmFactureMail.LancerEnvoyerFacturesParMail(ref strGridGenerFormArg.strArg, true, true, iNoEnregFacturation);
                }
            }

            var myTempJournal = new TempJournal01(ArgumentsDAO, ClassesDAO);
            // Errors are read back under the same code cleared before the loop, then moved to the
            // journal and shown as a report.
            myTempJournal.TransfertErrVersTjoAndAfficheReport(strGridGenerFormArg.strArg, strGridGenerFormArg.strArg.strArgConst.vszCodeAppliCptaImprFact, true, true);

            // Restores the counter display saved at the start of this method.
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }


        /// <summary>
        /// Opens FrmVerrDeverrMiss01 modally with its treatment type set to the name of
        /// ENVOI_FACTURES_MAIL, and returns once the dialog closes.
        /// </summary>
        public void LancerEnvoyerFacturesParMailAvecChoix()
        {
            var frmParam = new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            // The form receives the enum member name as a string.
            frmParam.gszTypeTraitement = EnumActionDeverrouillerMission.ENVOI_FACTURES_MAIL.ToString();
            frmParam.ShowDialog();
        }
    }
}
