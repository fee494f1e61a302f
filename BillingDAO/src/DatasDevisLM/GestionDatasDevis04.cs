/*
 * Builds and fills the read-only grid of a quote's services held in StruDatasValidDevis. A column
 * builder clears the grid and lays down 33 fixed columns. Query builders assemble SELECT text over
 * DevisLM or DevisLMDimTrav, keyed by the record numbers kept in StruGestionDevis. A fill loop
 * reads an ADODB recordset row by row into the grid.
 * ChargerTableauHistoriquePrestationDevisMission runs the needed order: build the columns, reset
 * the row counter lNoEnregLigne to zero, build the query for every DevisLM row of the current
 * strDmm record, then fill. Cells are addressed by column position and by that shared counter, so
 * the builder's add order and the loop's indices must stay in step.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

using ADODB;


namespace BillingDAO.DatasDevisLM
{
    /// <summary>
    /// Classe : GestionDatasDevis04
    /// De gestion des datas (simulations) du devis (classe 277 - Gestion - Devis)
    /// </summary>
    public class GestionDatasDevis04
    {
        /// <summary>
        /// Fonctions qui permettent d'accéder aux arguments, variables ...
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Fonctions qui permettent d'accéder aux arguments, variables ...
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        //***
        /// <summary>
        /// Fonctions de RAZ de structures
        /// </summary>
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        //***

        //***
        /// <summary>
        /// Fonctions du renvoi de requêtes SELECT
        /// </summary>
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        //***

        //***
        /// <summary>
        /// Fonctions de : réécriture d'un enregistrement
        /// </summary>
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        //***

        //***
        /// <summary>
        /// Fonctions de gestion de la visualisation des DataGridview
        /// </summary>
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        //***
        //---


        #region ===============================> Méthodes/fonctions <======> Constructeurs
        /// <summary>
        /// Fonction qui permet d'accéder aux arguments
        /// </summary>
        public GestionDatasDevis04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //***
            ArgumentsDAO = myArgumentsDAO;
            // Both references are stored and also handed to the helper objects created next, so
            // every helper works with the same argument and class instances. The column builder
            // and all query builders call ClassesDAO.Library or ClassesDAO.LibraryBdd, so a null
            // myClassesDAO is only felt when those methods run, not here.
            ClassesDAO = myClassesDAO;
            //.....
            RazStructTables = new LibrariesBdd.RazStructTables();
            //.....
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            //.....
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            //.....
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            //***
        }//*** Fin de GestionDatasDevis04***
        #endregion



        #region ===============================> Méthodes/fonctions <======> Historique des prestations du devis.

        //========> Création des colonnes du tableau des prestations du devis )

        /// *************************************************************** <summary>
        /// Fonction qui crée les colonnes des prestations du devis
        /// </summary>
        private void CreeColonnesTableauPrestationDevisMission(ref StruDatasValidDevis strDatasValidDevisArg)
        {
            // This first instance is replaced before it is ever added. Every checkbox column
            // further down gets a fresh instance, because a DataGridView throws when a column
            // object that already belongs to it is added a second time.
            DataGridViewCheckBoxColumn colonneAFacturerParClient = new DataGridViewCheckBoxColumn();
            //.....
            //===>>> RAZ
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Rows.Clear();
            // Rows and columns are both emptied first so that the positional lookups below,
            // Columns[0] to Columns[32], equal the add order. Calling the method again therefore
            // rebuilds the same layout instead of appending a second set of 33 columns after the
            // first.
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Clear();
            //===>>> RAZ



            //=======> Empêche l'utilisateur de sélectionner plusieurs lignes, colonnes, cellules ... en même temps
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.MultiSelect = false;
            //***

            //=======> INTERDIT d'ajouter une ligne par l'utilisateur
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.AllowUserToAddRows = false;
            //***

            //=======> INTERDIT d'effacer des lignes par l'utilisateur
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.AllowUserToDeleteRows = false;
            //***

            //=======> INTERDIT changement d'ordre des colonnes
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.AllowUserToOrderColumns = false;
            //***

            //=======> INTERDIT redimensionner les lignes par l'utilisateur
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.AllowUserToResizeRows = false;
            //***

            //=======> Dimensionnement auto de la largeur des colonnes
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            //*** DataGridViewAutoSizeColumnsMode.DisplayedCells : le plus lent
            //*** DataGridViewAutoSizeColumnsMode.ColumnHeader : rapide      : le titre                       des colonnes s'adapte
            //*** DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader : très rapide : les données sans le titre  des colonnes s'adaptent
            //*** DataGridViewAutoSizeColumnsMode.None : le plus rapide      : le titre et les données des colonnes doivent être définis

            //=======> Définition du dimensionnement auto de la hauteur des Headers
            // Set the column header style.
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            //***

            //=======> Barres de défilement
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.ScrollBars = ScrollBars.Both;
            //*** Both
            //*** Horizontal
            //*** None
            //*** Vertical
            //***

            //===============



            //====> Création des colonnes
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNoTranche", "No");
            //***
            DataGridViewColumn valeurcoloNoTranche = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[0];
            // Each column is fetched back by position right after its Add, so the index must equal
            // the number of columns added before it. Inserting a new column anywhere in this
            // method shifts every later index here and every cell index written by the fill loop.
            valeurcoloNoTranche.Visible = true;
            // Every column is read-only. Together with the flags set above, this leaves the grid
            // for display only, and cell values change only through code.
            valeurcoloNoTranche.ReadOnly = true;
            // Widths are fixed in pixels because AutoSizeColumnsMode is None, so the grid computes
            // no width from the header or the content.
            valeurcoloNoTranche.Width = 40;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibellePrestation", "Prestation");
            //***
            DataGridViewColumn valeurcoloLibellePrestation = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[1];
            // Column 1 receives prdLibelleProduit, the label of the product joined as Prd01 on
            // dlmNoEnregPrd. The query also sorts on this same label first.
            valeurcoloLibellePrestation.Visible = true;
            valeurcoloLibellePrestation.ReadOnly = true;
            // At 130 pixels this is the widest of the columns that are always shown.
            valeurcoloLibellePrestation.Width = 130;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleCategorie", "Catégorie");
            //***
            DataGridViewColumn valeurcoloLibelleCategorie = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[2];
            // Column 2 shows cafLibelleLettreMission from the CategorieFamille join. The left join
            // leaves this field null when the row's dlmNoEnregCaf matches no category.
            valeurcoloLibelleCategorie.Visible = true;
            valeurcoloLibelleCategorie.ReadOnly = true;
            valeurcoloLibelleCategorie.Width = 100;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibellePeriodicite", "Périodicité");
            //***
            DataGridViewColumn valeurcoloLibellePeriodicite = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[3];
            // Column 3 shows mbuLibellePeriodicite from the Periodicite table, matched on
            // dlmNoEnregMbu. The raw key itself goes to hidden column 29.
            valeurcoloLibellePeriodicite.Visible = true;
            valeurcoloLibellePeriodicite.ReadOnly = true;
            valeurcoloLibellePeriodicite.Width = 100;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibellePackCommercial", "Pack");
            //***
            DataGridViewColumn valeurcoloLibellePackCommercial = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[4];
            // Column 4 shows the label from the second Produits join, Prd02, which the query
            // aliases prdLibelleProduitPackNam. Its key, dlmNoEnregPrdPackNam, goes to hidden
            // column 32.
            valeurcoloLibellePackCommercial.Visible = true;
            valeurcoloLibellePackCommercial.ReadOnly = true;
            valeurcoloLibellePackCommercial.Width = 110;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNomCollaborateur", "Collaborateur");
            //***
            DataGridViewColumn valeurcoloNomCollaborateur = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[5];
            // Column 5 shows colNomCollabo. The collaborator key dlmNoEnregCol goes to hidden
            // column 31.
            valeurcoloNomCollaborateur.Visible = true;
            valeurcoloNomCollaborateur.ReadOnly = true;
            valeurcoloNomCollaborateur.Width = 110;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNombre", "Nombre heures/FD");
            //***
            DataGridViewColumn valeurcoloNombre = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[6];
            // Column 6 receives dlmNombre, passed through vszFixWithDouble with a decimal count of
            // 2. That is the same precision as the 0.00 pattern set on this column.
            valeurcoloNombre.Visible = true;
            valeurcoloNombre.ReadOnly = true;
            valeurcoloNombre.Width = 60;
            // Custom pattern 0.00 always shows two decimals. For example, a numeric 3 would
            // display as 3.00.
            valeurcoloNombre.DefaultCellStyle.Format = "0.00";
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNombreForfaitTP", "Qté Forfait (Activité)");
            //***
            DataGridViewColumn valeurcoloNombreForfaitTP = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[7];
            // Column 7 is filled from dlmQuantiteForfaitActivite, again with 2 decimals. It sits
            // next to checkbox column 8, which shows the dlmForfaitActivite flag of the same row.
            valeurcoloNombreForfaitTP.Visible = true;
            valeurcoloNombreForfaitTP.ReadOnly = true;
            valeurcoloNombreForfaitTP.Width = 60;
            valeurcoloNombreForfaitTP.DefaultCellStyle.Format = "0.00";
            //.....

            //***
            colonneAFacturerParClient = new DataGridViewCheckBoxColumn();
            // Checkbox columns are added as column objects rather than by name and header, so
            // their cells hold booleans. For this column the fill loop writes the result of
            // bRenvBooleanWithInteger on dlmForfaitActivite.
            colonneAFacturerParClient.HeaderText = "Forfait (Activité)";
            colonneAFacturerParClient.Name = "coloValoriserAuForfait";
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add(colonneAFacturerParClient);
            // Columns.Add with an object appends at the end, so this column is index 8 only while
            // exactly eight columns precede it.
            DataGridViewColumn valeurcolonneAFacturerParClient = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[8];
            valeurcolonneAFacturerParClient.Visible = true;
            valeurcolonneAFacturerParClient.ReadOnly = true;
            valeurcolonneAFacturerParClient.Width = 60;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloPrixVenteTotal", "Prix vente total");
            //***
            DataGridViewColumn valeurcoloPrixVenteTotal = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[9];
            // Column 9 holds dlmPrixVenteTotal, rounded in the loop to the decimal count returned
            // by lRenvNbreDecimalesForMonnaie.
            valeurcoloPrixVenteTotal.Visible = true;
            valeurcoloPrixVenteTotal.ReadOnly = true;
            valeurcoloPrixVenteTotal.Width = 60;
            // Standard format c follows the current culture's currency symbol and decimal
            // settings.
            valeurcoloPrixVenteTotal.DefaultCellStyle.Format = "c";
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloPrixVenteUnitaire", "Prix vente unitaire");
            //***
            DataGridViewColumn valeurcoloPrixVenteUnitaire = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[10];
            // Column 10 is declared and formatted, but the fill loop writes no cell at index 10,
            // so after loading its cells keep the empty value given by Rows.Add.
            valeurcoloPrixVenteUnitaire.Visible = true;
            valeurcoloPrixVenteUnitaire.ReadOnly = true;
            valeurcoloPrixVenteUnitaire.Width = 60;
            // Unlike the other money columns, the format string here comes from
            // szRenvFormatDtgMonnaiePrixUnitaire rather than from a literal.
            valeurcoloPrixVenteUnitaire.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloPourcentageRemise", "% remise");
            //***
            DataGridViewColumn valeurcoloPourcentageRemise = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[11];
            // Column 11 holds dlmPourcentageRemise with 2 decimals. It is the last column shown
            // whatever the display flag says.
            valeurcoloPourcentageRemise.Visible = true;
            valeurcoloPourcentageRemise.ReadOnly = true;
            valeurcoloPourcentageRemise.Width = 60;
            valeurcoloPourcentageRemise.DefaultCellStyle.Format = "0.00";
            //.....



            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleQuantieme", "Quantième");
            //***
            DataGridViewColumn valeurcoloLibelleQuantieme = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[12];
            // Visibility of columns 12 to 27 follows strAffDevisVpd.bAfficherAllDatasDevisPM. With
            // the flag false, the grid shows only columns 0 to 11, yet the loop still fills the
            // hidden cells, so their values stay readable from code.
            valeurcoloLibelleQuantieme.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloLibelleQuantieme.ReadOnly = true;
            valeurcoloLibelleQuantieme.Width = 90;
            // F0 shows whole numbers. The loop stores the value from vlNullValueDbADODB for
            // dlmQuantieme directly, without turning it into text first.
            valeurcoloLibelleQuantieme.DefaultCellStyle.Format = "F0";
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNombreSecondesParOperation", "Nb Sec opér.");
            //***
            DataGridViewColumn valeurcoloNombreSecondesParOperation = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[13];
            // Column 13 carries dlmNombreSecondesParOperationDevis, stored directly in the same
            // way as column 12.
            valeurcoloNombreSecondesParOperation.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloNombreSecondesParOperation.ReadOnly = true;
            valeurcoloNombreSecondesParOperation.Width = 90;
            valeurcoloNombreSecondesParOperation.DefaultCellStyle.Format = "F0"; //*** Parent : ANCIEN => "c"
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloCoefficientFacture", "Coeff facture");
            //***
            DataGridViewColumn valeurcoloCoefficientFacture = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[14];
            // Columns 14 and 15 receive dlmCoefficientFactureEcritureNam and dlmNombreFacturesNam.
            // Each is passed through vszFixWithDouble with 2 decimals to match the 0.00 pattern.
            valeurcoloCoefficientFacture.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloCoefficientFacture.ReadOnly = true;
            valeurcoloCoefficientFacture.Width = 90;
            valeurcoloCoefficientFacture.DefaultCellStyle.Format = "0.00"; //*** Parent : ANCIEN => "c"
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNombreFacture", "Nbre factures");
            //***
            DataGridViewColumn valeurcoloNombreFacture = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[15];
            // Column 15 is formatted like column 14, so both coefficient and count display two
            // decimals.
            valeurcoloNombreFacture.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloNombreFacture.ReadOnly = true;
            valeurcoloNombreFacture.Width = 90;
            valeurcoloNombreFacture.DefaultCellStyle.Format = "0.00"; //*** Parent : ANCIEN => "c"
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloPrixRevientTotal", "Px revient total");
            //***
            DataGridViewColumn valeurcoloPrixRevientTotal = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[16];
            // Column 16 shows dlmPrixRevientTotal in currency format. The loop rounds it with the
            // same monetary decimal count used for the selling total in column 9.
            valeurcoloPrixRevientTotal.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloPrixRevientTotal.ReadOnly = true;
            valeurcoloPrixRevientTotal.Width = 90;
            valeurcoloPrixRevientTotal.DefaultCellStyle.Format = "c"; //*** Parent : ANCIEN => "c"
            //.....

            //***
            colonneAFacturerParClient = new DataGridViewCheckBoxColumn();
            // Checkbox column 17 shows dlmPrestationEffectueeParClientDevis. The two PRIBEREL
            // query builders filter on this same flag, keeping only rows where it holds the
            // integer form of false.
            colonneAFacturerParClient.HeaderText = "Effect. par client";
            colonneAFacturerParClient.Name = "coloEffectueParClient";
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add(colonneAFacturerParClient);
            // The variable was reassigned to a fresh instance just above. Adding the instance
            // already placed at index 8 again would make the grid throw.
            DataGridViewColumn valeurcolonneAEffectuerParClient = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[17];
            valeurcolonneAEffectuerParClient.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcolonneAEffectuerParClient.ReadOnly = true;
            valeurcolonneAEffectuerParClient.Width = 90;
            //.....

            //***
            colonneAFacturerParClient = new DataGridViewCheckBoxColumn();
            // Columns 18 and 19 display dlmPrestationDevisNonFacturable and
            // dlmPrestationDevisNonValorisable as checkboxes, converted from integers like the
            // other flag columns.
            colonneAFacturerParClient.HeaderText = "Non facturable";
            colonneAFacturerParClient.Name = "coloNonFacturable";
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add(colonneAFacturerParClient);
            DataGridViewColumn valeurcolonneNonFacturable = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[18];
            valeurcolonneNonFacturable.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcolonneNonFacturable.ReadOnly = true;
            valeurcolonneNonFacturable.Width = 90;
            //.....

            //***
            colonneAFacturerParClient = new DataGridViewCheckBoxColumn();
            // This column is index 19, the last of the four consecutive checkbox and flag columns
            // starting at 17.
            colonneAFacturerParClient.HeaderText = "Non valorisable";
            colonneAFacturerParClient.Name = "coloNonValorisable";
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add(colonneAFacturerParClient);
            DataGridViewColumn valeurcolonneNonValorisable = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[19];
            valeurcolonneNonValorisable.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcolonneNonValorisable.ReadOnly = true;
            valeurcolonneNonValorisable.Width = 90;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleQualification", "Qualification");
            //***
            DataGridViewColumn valeurcoloLibelleQualification = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[20];
            // Columns 20 to 25 show labels from the Produits joins Prd03 to Prd08, each matched on
            // its own key of the DevisLM row. A row whose key matches no product still appears,
            // with a null label from the left join. Column 20 takes prdLibelleQualification from
            // Prd03.
            valeurcoloLibelleQualification.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloLibelleQualification.ReadOnly = true;
            valeurcoloLibelleQualification.Width = 90;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleQualitatifNam", "Crit. qualitatif");
            //***
            DataGridViewColumn valeurcoloLibelleQualitatifNam = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[21];
            // Column 21 takes prdLibelleQualitatifNam from Prd08, so the column order here does
            // not follow the join order in the query, where Prd08 comes last.
            valeurcoloLibelleQualitatifNam.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloLibelleQualitatifNam.ReadOnly = true;
            valeurcoloLibelleQualitatifNam.Width = 90;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleModeValorisation", "Mode valorisation");
            //***
            DataGridViewColumn valeurcoloLibelleModeValorisation = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[22];
            // Columns 22 and 23 take prdLibelleModeValorisation from Prd04 and
            // prdLibelleTypeFacture from Prd05.
            valeurcoloLibelleModeValorisation.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloLibelleModeValorisation.ReadOnly = true;
            valeurcoloLibelleModeValorisation.Width = 90;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleTypeFacture", "Type facture");
            //***
            DataGridViewColumn valeurcoloLibelleTypeFacture = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[23];
            valeurcoloLibelleTypeFacture.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloLibelleTypeFacture.ReadOnly = true;
            valeurcoloLibelleTypeFacture.Width = 90;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleTypeEcriture", "Type écriture");
            //***
            DataGridViewColumn valeurcoloLibelleTypeEcriture = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[24];
            // Column 24 takes prdLibelleTypeEcriture from Prd07, while column 25 takes
            // prdLibelleValorProdRegrpt from Prd06, again out of join order.
            valeurcoloLibelleTypeEcriture.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloLibelleTypeEcriture.ReadOnly = true;
            valeurcoloLibelleTypeEcriture.Width = 90;
            //.....

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloLibelleValorProdRegrpt", "Valor prod regrpt");
            //***
            DataGridViewColumn coloLibelleValorProdRegrpt = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[25];
            coloLibelleValorProdRegrpt.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            coloLibelleValorProdRegrpt.ReadOnly = true;
            // At 150 pixels this is the widest column in the grid.
            coloLibelleValorProdRegrpt.Width = 150;
            //.....


            //***
            colonneAFacturerParClient = new DataGridViewCheckBoxColumn();
            // Checkbox column 26 shows dlmPrestationLieeLogicielComptabilite, converted from an
            // integer like the other flags.
            colonneAFacturerParClient.HeaderText = "Lien logiciel comptabilité";
            colonneAFacturerParClient.Name = "coloPrestatLienLogicielComptabilite";
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add(colonneAFacturerParClient);
            DataGridViewColumn valeurcoloPrestatLienLogicielComptabilite = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[26];
            valeurcoloPrestatLienLogicielComptabilite.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloPrestatLienLogicielComptabilite.ReadOnly = true;
            valeurcoloPrestatLienLogicielComptabilite.Width = 90;
            //.....


            //***
            colonneAFacturerParClient = new DataGridViewCheckBoxColumn();
            // Checkbox column 27 is the last column governed by the display flag. It shows
            // dlmPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.
            colonneAFacturerParClient.HeaderText = "PRIBEREL Issu des prestations à regrouper";
            colonneAFacturerParClient.Name = "coloPriberelIssuPrestaARegrouperFromDimTravailDevis";
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add(colonneAFacturerParClient);
            DataGridViewColumn valeurcoloPriberelIssuPrestaARegrouperFromDimTravailDevis = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[27];
            valeurcoloPriberelIssuPrestaARegrouperFromDimTravailDevis.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            valeurcoloPriberelIssuPrestaARegrouperFromDimTravailDevis.ReadOnly = true;
            valeurcoloPriberelIssuPrestaARegrouperFromDimTravailDevis.Width = 80;
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNoEnregPrd", "NoEnregPrd");
            //***
            DataGridViewColumn valeurcoloNoEnregPrd = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[28];
            // Columns 28 to 32 are always hidden and hold record keys that code can read back from
            // a row. They get no explicit Width since they are never displayed. Column 28 holds
            // dlmNoEnregPrd, the key behind the label in column 1.
            valeurcoloNoEnregPrd.Visible = false;
            valeurcoloNoEnregPrd.ReadOnly = true;
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNoEnregMbu", "NoEnregMbu");
            //***
            DataGridViewColumn valeurcoloNoEnregMbu = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[29];
            // Column 29 holds dlmNoEnregMbu, the key behind the periodicity label in column 3.
            valeurcoloNoEnregMbu.Visible = false;
            valeurcoloNoEnregMbu.ReadOnly = true;
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNoEnregDlm", "NoEnregDlm");
            //***
            DataGridViewColumn valeurcoloNoEnregDlm = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[30];
            // The loop writes the row's own dlmNoEnreg into this column, the record number of the
            // DevisLM row it came from.
            valeurcoloNoEnregDlm.Visible = false;
            valeurcoloNoEnregDlm.ReadOnly = true;
            //.....
            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNoEnregCol", "NoEnregCol");
            //***
            DataGridViewColumn valeurcoloNoEnregCol = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[31];
            // Column 31 holds dlmNoEnregCol, the key behind the collaborator name in column 5.
            valeurcoloNoEnregCol.Visible = false;
            valeurcoloNoEnregCol.ReadOnly = true;

            //***
            strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns.Add("coloNoEnregPrdPackNam", "NoEnregPrdPack");
            //***
            DataGridViewColumn valeurcoloNoEnregPrdPackNam = strDatasValidDevisArg.grdDataGridPrestationDevisMission.Columns[32];
            // Column 32 is the last index the loop writes. Appending a new column after it would
            // leave every existing index intact, unlike inserting one earlier.
            valeurcoloNoEnregPrdPackNam.Visible = false;
            valeurcoloNoEnregPrdPackNam.ReadOnly = true;

            // ***
        }
        //***



        //========> Chargement des prestations du devis
        //***    renvoi la requête SQL SELECT pour l'onglet 'Prestations du devis' à partir des prestations de devis par mission
        /// ************************************************************** <summary>
        /// Fonction renvoi la requête SQL SELECT pour l'onglet 'Prestations du devis' à partir des prestations de devis par mission
        /// </summary>
        private string szRenvDebutQryForPrestationDevisMissionWithDlm(ref StruGestionDevis strGestionDevisArg)
        {
            // The text stops after the WHERE condition, with no ORDER BY, so callers can append
            // further And clauses before the ordering. Produits is joined eight times under the
            // aliases Prd01 to Prd08, each on a different key of the DevisLM row, and the As names
            // give the labels distinct column names in the recordset. Every join is a left join,
            // so a row stays even when a referenced record is missing. The mission filter uses
            // strDmm.vlDmmNoEnreg, formatted by szRenvNbreSQLInteger.
            return "SELECT Dlm01.*, Prd01.prdLibelleProduit, Prd01.prdCodeProduit, "
             + "Caf01.cafLibelleLettreMission,  "//*** Parent ANCIEN => Cas01
             + "Mbu01.mbuLibellePeriodicite, "
             + "Prd02.prdLibelleProduit As prdLibelleProduitPackNam, "
             + "Prd03.prdLibelleProduit As prdLibelleQualification, "
             + "Prd04.prdLibelleProduit As prdLibelleModeValorisation, "
             + "Prd05.prdLibelleProduit As prdLibelleTypeFacture, "
             + "Prd06.prdLibelleProduit As prdLibelleValorProdRegrpt, "
             + "Prd07.prdLibelleProduit As prdLibelleTypeEcriture, "
             + "Prd08.prdLibelleProduit As prdLibelleQualitatifNam, "
             + "Col01.colCodeCollabo, Col01.colNomCollabo "
             + " FROM DevisLM As Dlm01"
             + " Left Join Produits As Prd01 On (Dlm01.dlmNoEnregPrd = Prd01.prdNoEnreg)"
             + " Left Join Produits As Prd02 On (Dlm01.dlmNoEnregPrdPackNam = Prd02.prdNoEnreg)"
             + " Left Join Produits As Prd03 On (Dlm01.dlmNoEnregPrdQualification = Prd03.prdNoEnreg)"
             + " Left Join Produits As Prd04 On (Dlm01.dlmNoEnregPrdModeValorisation = Prd04.prdNoEnreg)"
             + " Left Join Produits As Prd05 On (Dlm01.dlmNoEnregPrdTypeFactureNam = Prd05.prdNoEnreg)"
             + " Left Join Produits As Prd06 On (Dlm01.dlmNoEnregPrdValorProdRegrpt = Prd06.prdNoEnreg)"
             + " Left Join Produits As Prd07 On (Dlm01.dlmNoEnregPrdTypeEcritureNam = Prd07.prdNoEnreg)"
             + " Left Join Produits As Prd08 On (Dlm01.dlmNoEnregPrdQualitatifNam = Prd08.prdNoEnreg)"
             + " Left Join Periodicite As Mbu01 On (Dlm01.dlmNoEnregMbu = Mbu01.mbuNoEnreg)"
             + " Left Join CategorieFamille As Caf01 On (Dlm01.dlmNoEnregCaf = Caf01.cafNoEnreg)"
             + " Left Join Collaborateurs As Col01 On (Dlm01.dlmNoEnregCol = Col01.colNoEnreg)"
             + " Where dlmNoEnregDmm = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDmm.vlDmmNoEnreg, false);
        }
        //***

        //***    renvoi la requête SQL SELECT pour l'onglet 'Prestations du devis' à partir des prestations de devis
        /// ************************************************************** <summary>
        /// Fonction renvoi la requête SQL SELECT pour l'onglet 'Prestations du devis' à partir des prestations de devis
        /// </summary>
        private string szRenvDebutQryForPrestationDevisMissionWithDmt(ref StruGestionDevis strGestionDevisArg)
        {
            // Reads DevisLMDimTrav rows with product, category, periodicity and collaborator
            // labels, but without the aliased extra product labels of the DevisLM variant. The
            // inner join to viewDevisLMNam04 keeps only rows whose dmtNoEnregPrdRegrpt matches a
            // product in that view, and a row appears once for each matching view row. Two keys
            // filter the result: dmtNoEnregDdl from strDdl and the view's dmmNoEnreg from strDmm.
            // Like the DevisLM variant, the text stops after the WHERE condition so callers can
            // extend it.
            return "SELECT Dmt01.*, Prd01.prdLibelleProduit, Prd01.prdCodeProduit, "
             + "Caf01.cafLibelleLettreMission,  "//*** Parent ANCIEN => Cas01
             + "Mbu01.mbuLibellePeriodicite, "
             + "Col01.colCodeCollabo, Col01.colNomCollabo "
             + " FROM DevisLMDimTrav As Dmt01"
             + " Inner Join viewDevisLMNam04 As Dlm04 On (Dlm04.dlmNoEnregPrd = Dmt01.dmtNoEnregPrdRegrpt)"
             + " Left Join Produits As Prd01 On (Dmt01.dmtNoEnregPrd = Prd01.prdNoEnreg)"
             + " Left Join Periodicite As Mbu01 On (Dmt01.dmtNoEnregMbu = Mbu01.mbuNoEnreg)"
             + " Left Join CategorieFamille As Caf01 On (Dmt01.dmtNoEnregCaf = Caf01.cafNoEnreg)"
             + " Left Join Collaborateurs As Col01 On (Dmt01.dmtNoEnregCol = Col01.colNoEnreg)"
             + " Where Dmt01.dmtNoEnregDdl = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false)
             + " And Dlm04.dmmNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDmm.vlDmmNoEnreg, false);
        }
        //***


        /// ************************************************************** <summary>
        /// Fonction qui renvoi la requête SQL ORDER BY pour l'onglet 'Prestations du devis' à partir des prestations de devis
        /// </summary>
        private string szRenvOrderByQryForPrestationDevisMissionWithDmt()
        {
            // Sorts by product label, then product code, then the row's own record number. Rows
            // sharing a product therefore keep a fixed order between loads, and the positions
            // shown in column 0 stay stable.
            return " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit, Dmt01.dmtNoEnreg";
        }
        //***

        /// ************************************************************** <summary>
        /// Fonction qui renvoi la requête SQL ORDER BY pour l'onglet 'Prestations du devis' à partir des prestations de devis par mission
        /// </summary>
        private string szRenvOrderByQryForPrestationDevisMissionWithDlm()
        {
            // Uses the same ordering as the DevisLMDimTrav variant, with dlmNoEnreg as the final
            // tie-breaker. It names Prd01 and Dlm01, so it only fits text started by the matching
            // DevisLM SELECT.
            return " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit, Dlm01.dlmNoEnreg";
        }
        //***




        //***
        /// ************************************************************** <summary>
        /// Fonction qui renvoi la requête SQL SELECT complète pour l'onglet 'Prestations du devis' à partir des prestations de devis
        /// </summary>
        public string szRenvQryForTableauPrestationDevisMissionFromDlmForPRIBEREL(ref StruGestionDevis strGestionDevisArg)
        {
            // Narrows the mission's DevisLM rows to those whose category code is TP, whose
            // client-performed flag holds the integer form of false, and whose dlmNombre is above
            // zero, counting null as 0. The Not In subquery drops rows already listed in
            // viewDevisLMNam04 for the same mission record. Since cafCodeCategorie comes from a
            // left join, a row without a category has a null code, fails the TP test, and is
            // excluded.
            return szRenvDebutQryForPrestationDevisMissionWithDlm(ref strGestionDevisArg)
                + " And Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("TP", false)
                + " And Dlm01.dlmPrestationEffectueeParClientDevis = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false)
                + " And IsNull(Dlm01.dlmNombre, 0) > 0"
                + " And Dlm01.dlmNoEnreg Not In (Select Dlm04.dlmNoEnreg From viewDevisLMNam04 As Dlm04"
                + " Where Dlm04.dmmNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDmm.vlDmmNoEnreg, false)
                + ")"
                + szRenvOrderByQryForPrestationDevisMissionWithDlm();
        }
        //***

        //***
        /// ************************************************************** <summary>
        /// Fonction qui renvoi la requête SQL SELECT complète pour l'onglet 'Prestations du devis' à partir des prestations de devis
        /// </summary>
        public string szRenvQryForTableauPrestationDevisMissionFromDmtForPRIBEREL(ref StruGestionDevis strGestionDevisArg)
        {
            // Applies the same category, client-flag and positive-count filters to DevisLMDimTrav
            // rows, using the dmt column names. No Not In step is added, because the base text
            // already ties each row to viewDevisLMNam04 through an inner join. The ordering is
            // appended last so it follows every And clause.
            return szRenvDebutQryForPrestationDevisMissionWithDmt(ref strGestionDevisArg)
                + " And Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("TP", false)
                + " And Dmt01.dmtPrestationEffectueeParClientDevis = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false)
                + " And IsNull(Dmt01.dmtNombre, 0) > 0"
                + this.szRenvOrderByQryForPrestationDevisMissionWithDmt();
        }
        //***

        //***
        /// ************************************************************** <summary>
        /// Fonction qui renvoi la requête SQL SELECT complète pour l'onglet 'Prestations du devis' à partir des prestations de devis par mission
        /// </summary>
        public string szRenvQryForTableauPrestationDevisMission01(ref StruGestionDevis strGestionDevisArg)
        {
            // This is the unfiltered variant used by
            // ChargerTableauHistoriquePrestationDevisMission: every DevisLM row of the strDmm
            // record, in the standard product ordering.
            return szRenvDebutQryForPrestationDevisMissionWithDlm(ref strGestionDevisArg)
                + szRenvOrderByQryForPrestationDevisMissionWithDlm();
        }
        //***

        /// ************************************************************** <summary>
        /// Fonction qui ouvre la requête Recordset SQL BOUCLE pour l'onglet 'Prestations du devis'
        /// </summary>
        public void ChargerTableauHistoriquePrestationDevisMissionBoucle(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg, string szQryArg)
        {
            //****
            Recordset datRecordsetDataBase = new Recordset();
            //.....
            bool bGoOn = false;
            //***


            //=======> Ouver la query
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(datRecordsetDataBase, szQryArg, strDatasValidDevisArg.strArg);
            //***

            //=======> S'il y a au moins un résultat dans la table en fonction de la requête
            if (datRecordsetDataBase.RecordCount > 0)
            {
                //*** Se positionner sur le premier enreg.
                datRecordsetDataBase.MoveFirst();
                //.....

                //===== Tant que l'on est pas à la fin du dataset itemList
                bGoOn = false;
                // The loop ends only through the else branch, once EOF is reached. The MoveNext at
                // the end of each pass is what moves toward that point, so without it the loop
                // would keep adding rows for the same record. When RecordCount is not above zero
                // the loop is skipped and the grid keeps its columns with no rows. In both cases
                // the recordset is closed afterwards.
                while (bGoOn == false)
                {
                    // Each pass adds one grid row and writes its cells at row index lNoEnregLigne,
                    // so the counter must equal the number of rows already in the grid. The caller
                    // sets it to 0 after the column builder has cleared the rows. Because the
                    // counter lives in the struct passed by ref, a later call continues after the
                    // rows already added. For example, with three rows loaded, lNoEnregLigne is 3,
                    // and the next record is written at index 3 and numbered 4 in column 0.
                    if (datRecordsetDataBase.EOF == false)
                    {
                        //===> Création d'une nouvelle ligne dans le tableau
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission.Rows.Add();
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[0, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strDatasValidDevisArg.lNoEnregLigne + 1));
                        // Column 0 shows the 1-based position, lNoEnregLigne + 1. The other cells
                        // read fields by name from the current record, using the DevisLM names and
                        // the aliases of the DevisLM SELECT. Cells 6, 7, 11, 14 and 15 use 2
                        // decimals, and 9 and 16 use the monetary decimal count. Writes are made
                        // out of index order (26 and 27 before 20, and 31 before 30), which
                        // changes nothing since each write names its column. Column 10 is never
                        // written.
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[1, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleProduit");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[2, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "cafLibelleLettreMission");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[3, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "mbuLibellePeriodicite");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[4, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleProduitPackNam");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[5, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "colNomCollabo");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[6, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(datRecordsetDataBase, "dlmNombre"), 2, true));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[7, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(datRecordsetDataBase, "dlmQuantiteForfaitActivite"), 2, true));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[8, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmForfaitActivite"));
                        //*****
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[9, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(datRecordsetDataBase, "dlmPrixVenteTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[11, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(datRecordsetDataBase, "dlmPourcentageRemise"), 2, true));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[12, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmQuantieme");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[13, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmNombreSecondesParOperationDevis");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[14, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(datRecordsetDataBase, "dlmCoefficientFactureEcritureNam"), 2, true));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[15, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(datRecordsetDataBase, "dlmNombreFacturesNam"), 2, true));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[16, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(datRecordsetDataBase, "dlmPrixRevientTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[17, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmPrestationEffectueeParClientDevis"));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[18, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmPrestationDevisNonFacturable"));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[19, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmPrestationDevisNonValorisable"));


                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[26, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmPrestationLieeLogicielComptabilite"));
                        //*****
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[27, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmPRIBERELIssuPrestationsARegrouperFromDimTravailDevis"));
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[20, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleQualification");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[21, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleQualitatifNam");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[22, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleModeValorisation");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[23, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleTypeFacture");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[24, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleTypeEcriture");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[25, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(datRecordsetDataBase, "prdLibelleValorProdRegrpt");

                        //***

                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[28, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmNoEnregPrd");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[29, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmNoEnregMbu");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[31, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmNoEnregCol");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[30, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmNoEnreg");
                        //***
                        strDatasValidDevisArg.grdDataGridPrestationDevisMission[32, strDatasValidDevisArg.lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(datRecordsetDataBase, "dlmNoEnregPrdPackNam");
                        //***

                        //=====> Se positionner sur l'enregistrement suivant dans la table
                        datRecordsetDataBase.MoveNext();
                        //***
                        strDatasValidDevisArg.lNoEnregLigne = strDatasValidDevisArg.lNoEnregLigne + 1;
                    }
                    else
                    {
                        //*****
                        //==== On sort du while ====>
                        bGoOn = true;
                    }
                }//*** Fin boucle While
                //******************************************
            }
            //*****
            //=========> Fermer la query
            datRecordsetDataBase.Close();
        }//*** Fin de la fonction***


        /// ************************************************************** <summary>
        /// Fonction qui crée les colonnes et charge le tableau des prestations du devis
        /// </summary>
        public void ChargerTableauHistoriquePrestationDevisMission(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            //********

            //===============> Création des contrôles pour afficher les enreg de session à partir de la BDD
            CreeColonnesTableauPrestationDevisMission(ref strDatasValidDevisArg);
            //*****

            //*****
            strDatasValidDevisArg.lNoEnregLigne = 0;

            //=============> Requête en rapport avec l'item choisi
            string szQryDevisLMDimTrav = szRenvQryForTableauPrestationDevisMission01(ref strGestionDevisArg);
            //***************

            //===========> Boucle pour remplir le tableau à partir de la requête SQL
            ChargerTableauHistoriquePrestationDevisMissionBoucle(ref strDatasValidDevisArg, ref strGestionDevisArg, szQryDevisLMDimTrav);
            //*****
        }//*** Fin de la fonction***
        #endregion
    }//*** Fin Class
}//*** Fin namespace
