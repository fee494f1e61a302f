/*
 * Drives a grid screen that lists an entity's draft invoices for the current period month and
 * deletes the ones the user ticks. ChargerTableauGeneriqueSupprimerFactures builds the columns
 * through CreeColonnesTableauSupprimerFacturesProjet, queries the invoices and writes them into
 * those columns by fixed index. EnregistrerCocherDecocherTableauSuppressionFacturesProjet reads
 * back the tick column and the hidden record-number column and calls a stored procedure for each
 * ticked, unlocked invoice. The column positions are therefore a contract shared by all three
 * methods. Each public method opens and closes its own SQL Server connection.
 */
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ImprModeleFactAndMP100
    {
    public class FacturesGrid01
        {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        public FacturesGrid01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Déclarations pour les librairies de classes
            RazStructTables = new RazStructTables();
            // Only ReecritAjoutEnreg01 and the two DAO context objects are shared with other
            // helpers; the remaining members are not used by the methods here.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            }

        /// <summary>
        /// Each column is fetched back by index right after it is added. This assumes
        /// PreparerTableauGeneriquePourSaisieSimple leaves the grid with no columns; otherwise
        /// Columns[0] would not be the group column.
        /// </summary>
        private void CreeColonnesTableauSupprimerFacturesProjet(ref StruGridGenerForm strGridGenerFormArg)

            {
            // Initialisation d'un objet DataGridView afin de créer les colonnes 
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();

            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupe", "Groupe");
            DataGridViewColumn coloGroupe = strGridGenerFormArg.grdDataGrid.Columns[0];
            // Missions10 decides whether the group column is shown; it is the only column here
            // whose visibility is not fixed.
            coloGroupe.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            coloGroupe.ReadOnly = true;
            coloGroupe.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            DataGridViewColumn coloClient = strGridGenerFormArg.grdDataGrid.Columns[1];
            coloClient.Visible = true;
            coloClient.ReadOnly = true;
            coloClient.Width = 110;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFacture", "Date facture");
            DataGridViewColumn coloDate = strGridGenerFormArg.grdDataGrid.Columns[2];
            coloDate.Visible = true;
            coloDate.ReadOnly = true;
            coloDate.Width = 80;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleFacture", "Libellé facture");
            DataGridViewColumn coloLibelle = strGridGenerFormArg.grdDataGrid.Columns[3];
            coloLibelle.Visible = true;
            coloLibelle.ReadOnly = true;
            coloLibelle.Width = 150;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            DataGridViewColumn coloLibelMiss = strGridGenerFormArg.grdDataGrid.Columns[4];
            coloLibelMiss.Visible = true;
            coloLibelMiss.ReadOnly = true;
            coloLibelMiss.Width = 90;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            DataGridViewColumn coloMillesime = strGridGenerFormArg.grdDataGrid.Columns[5];
            coloMillesime.Visible = true;
            coloMillesime.ReadOnly = true;
            coloMillesime.Width = 60;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantHT", "Montant HT");
            DataGridViewColumn coloMtHT = strGridGenerFormArg.grdDataGrid.Columns[6];
            coloMtHT.Visible = true;
            coloMtHT.ReadOnly = true;
            coloMtHT.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantTVA", "Montant TVA");
            DataGridViewColumn coloMtTVA = strGridGenerFormArg.grdDataGrid.Columns[7];
            coloMtTVA.Visible = true;
            coloMtTVA.ReadOnly = true;
            coloMtTVA.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantTTC", "Montant TTC");
            DataGridViewColumn coloMtTTC = strGridGenerFormArg.grdDataGrid.Columns[8];
            coloMtTTC.Visible = true;
            coloMtTTC.ReadOnly = true;
            coloMtTTC.Width = 70;

            // Colonne à cocher pour la suppression des factures
            column = new DataGridViewCheckBoxColumn();
            column.HeaderText = "Supprimer";
            column.Name = "coloSupprimerFacture";
            strGridGenerFormArg.grdDataGrid.Columns.Add((DataGridViewColumn)column);
            DataGridViewColumn coloSuppFac = strGridGenerFormArg.grdDataGrid.Columns[9];
            coloSuppFac.Visible = true;
            coloSuppFac.ReadOnly = false;
            // The header shares the form's contextMenuForChkBoxDeverrouMission, so that menu acts
            // on the "Supprimer" column header.
            coloSuppFac.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            coloSuppFac.Width = 60;
            // Column 10 is hidden and holds facNoEnreg. The save method reads this text to find
            // the Factures row behind each ticked line.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloFacNoEnreg", "facNoEnreg");
            DataGridViewColumn coloFacNoEnreg = strGridGenerFormArg.grdDataGrid.Columns[10];
            coloFacNoEnreg.Visible = false;
            coloFacNoEnreg.ReadOnly = true;
            }

        /// <summary>
        /// Opens the database, rebuilds the columns and fills one grid row per invoice returned.
        /// The recordset and connection are closed before returning.
        /// </summary>
        public void ChargerTableauGeneriqueSupprimerFactures(ref StruGridGenerForm strGridGenerFormArg)
            {
            string szSql;
            Recordset rcdADO = new RecordsetClass();

            //---GRID---
            // Charger les factures dans le DataGrid
            //ouverture de la base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            //ajout des colonnes dans le datagrid
            CreeColonnesTableauSupprimerFacturesProjet(ref strGridGenerFormArg);

            szSql = "Select * From viewListeFacturesEntiteGroupe04 ";
            // The entity filter is always applied. The group filter is added only when
            // szCodeGroupeFrm is non-empty, so an empty group lists every group of the entity.
            szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeEntiteFrm, false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.szCodeGroupeFrm)) > 0)
                {
                szSql = szSql + " AND grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeGroupeFrm, false);
                }
            // The upper bound is the period end date. The lower bound is vRechDateDebMois applied
            // to that same date, so the list covers one window ending at the period end.
            szSql += " And facDate <= " + ClassesDAO.Library.szRenvDateSQL(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst), true, false);
            szSql += " And facDate >= " + ClassesDAO.Library.szRenvDateSQL(ClassesDAO.CopyLibrary.vRechDateDebMois(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst)), true, false);
            // IsNull(..., 0) = 0 treats null flags as "not reprise" and "not locked", so rows with
            // nulls are listed too.
            szSql += " And IsNull(facRepriseAn, 0) = 0 ";
            szSql += " And IsNull(facVerrouillee, 0) = 0 ";
            // Only invoices whose state is exactly "P" are listed; a null state becomes '' and is
            // excluded.
            szSql += " And IsNull(facEtat, '') = " + ClassesDAO.Library.szRenvChaineSQL("P", false);
            szSql += " ORDER BY grpCodeGroupe, dosNomDossier, facNumeroPiece";


            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADO, szSql, strGridGenerFormArg.strArg);
            if (rcdADO.RecordCount > 0)
                {
                rcdADO.MoveFirst();
                bool bFaire = false;
                int j = 0;
                // j counts the rows added so far, and each value is written to row j, the row just
                // added by Rows.Add.
                while (!bFaire)
                    {
                    //Une ligne par enreg de factures
                    if (!rcdADO.EOF)
                        {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        strGridGenerFormArg.grdDataGrid[0, j].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADO, "grpCodeGroupe");
                        strGridGenerFormArg.grdDataGrid[1, j].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADO, "dosNomDossier");
                        strGridGenerFormArg.grdDataGrid[2, j].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdADO, "facDate"));
                        strGridGenerFormArg.grdDataGrid[3, j].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADO, "lfaLibelle001");
                        strGridGenerFormArg.grdDataGrid[4, j].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADO, "lfaLibelleMission001");
                        strGridGenerFormArg.grdDataGrid[5, j].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADO, "lfaMillesimeMission001");
                        // The HT, TVA and TTC amounts are formatted with the currency decimal
                        // count from lRenvNbreDecimalesForMonnaie.
                        strGridGenerFormArg.grdDataGrid[6, j].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADO, "lfaMontantHT001"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strGridGenerFormArg.grdDataGrid[7, j].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADO, "lfaMontantTVA001"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strGridGenerFormArg.grdDataGrid[8, j].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADO, "lfaMontantTTC001"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        // The record number is stored as text; the save method parses it back with
                        // vlRenvoieIntegerWithString.
                        strGridGenerFormArg.grdDataGrid[10, j].Value =ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADO, "facNoEnreg")));
                        rcdADO.MoveNext();
                        //Facture suivante
                        j++;
                        }
                    else
                        {
                        bFaire = true;
                        }
                    }
                }
            //Fermer recordset
            rcdADO.Close();
            //Fermer connexion
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            }

        /// <summary>
        /// Walks every grid row. For each ticked row whose invoice is found and not locked, it runs
        /// procGISupprFactLigFactAvantGenFact. Progress is shown in the counter label, which is
        /// restored at the end.
        /// </summary>
        public void EnregistrerCocherDecocherTableauSuppressionFacturesProjet(ref StruGridGenerForm strGridGenerFormArg)
            {
            string szSql;
            string szNumeroFacture;
            int? vlNoEnregFac;

            // One TableFactures is reused for all rows: vlFacNoEnreg is overwritten each time
            // before the lookup refills the structure.
            TableFactures strFac = new TableFactures();

            // Saves the counter display before the loop changes it;
            // RemettreAffCompteurLblCompteurTxtEtatInitial puts it back at the end.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            //ouverture de la base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            for (int iRowIndex = 0; iRowIndex <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; iRowIndex++)
                {
                strGridGenerFormArg.vlNoEnregLigne = iRowIndex;
                // vlNoEnregLigne is set to the row index, then read back through lNullZero to
                // address the cell in column lNoColCocherDecocher.
                if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                    {
                    szNumeroFacture = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGridGenerFormArg.grdDataGrid[10, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                    vlNoEnregFac = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szNumeroFacture, true, true);
                    strFac.vlFacNoEnreg = vlNoEnregFac;
                    // The lock flag is checked again on the freshly read row, so an invoice locked
                    // after the grid was loaded is skipped.
                    if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strGridGenerFormArg.strArg, strFac))
                        {
                        if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFac.viFacVerrouillee))
                            {
                            // The procedure receives four NULLs, then 1, the invoice record
                            // number, iRenvMajProdModif and 1. For record 1520 with
                            // iRenvMajProdModif returning 3, and both numbers rendered as plain
                            // digits, the text is "EXECUTE procGISupprFactLigFactAvantGenFact
                            // NULL, NULL, NULL, NULL, 1, 1520, 3, 1".
                            szSql = "EXECUTE procGISupprFactLigFactAvantGenFact ";
                            szSql = szSql + "NULL" + ", NULL" + ", NULL" + ", NULL" + ", 1";
                            szSql = szSql + ", " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFac, false);
                            szSql = szSql + ", " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), false) + ", 1";
                                
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No);

                            // The progress text shows the number read from hidden column 10 for
                            // the row just processed.
                            ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + szNumeroFacture);
                        }
                        }
                    }
                }

            // The connection is closed once, after all rows, so every procedure call in the loop
            // uses the same open base.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
    }
    }
