using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.Budgets
{
    public partial class RecondBudgets03
    {
        // INITIALISATIONS DES VARIABLES

        // ARGUMENTS
        private ArgumentsDAO ArgumentsDAO { get; set; }

        // CLASSES
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        // INSTANCIATIONS DES CLASSES
        public RecondBudgets03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        // 'COLONNES DU TABLEAU DE LA RECONDUCTION
        private void CreeColonnesTableauGeneriqueForRecondPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            System.Windows.Forms.DataGridViewColumn col = null;
            System.Windows.Forms.DataGridViewCheckBoxColumn colChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            StruColorGrid strColorGrid = new StruColorGrid();
            strColorGrid.Initialize();

            // The colour structure has to be filled here, before any column is built, because its
            // colours are applied to the Collaborateur, Périodicité, Nbre heures cumul and
            // Quantième columns further down.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondPriberelArg.strArg, ref strColorGrid, true);      // Données obtenues en fonction du collaborateur

            // 'Supprimer toutes les lignes
            // _                               'et toutes les colonnes
            strGridGenerFormArg.grdDataGrid.Rows.Clear();        // 'Supprime toutes les lignes du tableau
            // Both rows and columns are cleared first so that the first column added gets index 0.
            // The positional lookups below rely on that, and calling this method again must not
            // stack a second set of columns.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();     // 'Supprime toutes les colonnes du tableau
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;       // 'Permet de sélectionner plusieurs lignes

            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;      // 'Pour permettre de rajouter une ligne à la fin ou non
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;      // 'Pour pouvoir supprimer des lignes grâce à un menu placé à l'intersection des colonnes et des lignes
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;     // 'Pour pouvoir changer la position des colonnes avec la souris
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;	      // 'Pour permettre de redimensionner les lignes d'entête
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTypeOrigData", "Type");            // 'El.00 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            // Every column is fetched back by its position right after Columns.Add, so the indexes
            // used in this method only hold while the columns are added in exactly this order.
            // Inserting or removing one column shifts every later index, including the ones used
            // to read and write grid rows by position.
            col = strGridGenerFormArg.grdDataGrid.Columns[0];           // 'El.00 = Debut   (affiché dans tableau)
            // Whether this column shows is decided by RecondBudgets02 from the current
            // reconduction context, and the same applies to the Dossier, Mission and Mill. columns
            // below.
            col.Visible = ClassesDAO.RecondBudgets02.bColumnTypeOrigDatasVisibleRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg);
            col.ReadOnly = true;
            col.Width = 40;
            
            //' **** A cocher ****
            colChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            // The checkbox is the only editable column among the first eight, and its header text
            // depends on the reconduction context.
            colChkBox.HeaderText = ClassesDAO.RecondBudgets02.szRenvTitreColumnChkReconduireRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg);                       // 'Pour donner un nom à la colonne          'El.01 = Debut   (affiché dans tableau)
            colChkBox.Name = "coloChkReconduire";                                      // 'Pour donner un nom interne à la colonne
            strGridGenerFormArg.grdDataGrid.Columns.Add(colChkBox);               // 'El.01 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            
            col = strGridGenerFormArg.grdDataGrid.Columns[1];            // 'El.01 = Debut   (affiché dans tableau)
            col.Visible = true;
            col.ReadOnly = false;
            col.Width = 50;
            // The checkbox header gets its own context menu, which fires only on a right-click on
            // that header.
            col.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
            
            //' **** Libelle Dossier ****
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleDossier", "Dossier");            // 'El.02 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[2];            // 'El.02 = Debut   (affiché dans tableau)
            col.Visible = ClassesDAO.RecondBudgets02.bColumnNomDossierVisibleRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg);
            col.ReadOnly = true;
            col.Width = 120;
            
            //' **** Mission et Millesime ****
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Mission");            // 'El.03 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[3];            // 'El.03 = Debut   (affiché dans tableau)
            col.Visible = ClassesDAO.RecondBudgets02.bColumnMissionMillesimeVisibleRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg);
            col.ReadOnly = true;
            col.Width = 100;
            
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Mill.");            // 'El.04 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[4];            // 'El.04 = Debut   (affiché dans tableau)
            // Mission and Mill. use the same visibility test, so they always show or hide
            // together.
            col.Visible = ClassesDAO.RecondBudgets02.bColumnMissionMillesimeVisibleRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg);
            col.ReadOnly = true;
            col.Width = 50;
            
            //' **** Nom du Collaborateur ****
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollabo", "Collaborateur");            // 'El.05 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[5];            // 'El.05 = Debut   (affiché dans tableau)
            col.Visible = true;
            col.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneWithClickDroitSeul, false);
            col.Width = 100;

            //' **** Date de Début + Date de fin ****
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutNew", "Date début");            // 'El.06 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[6];            // 'El.06 = Debut   (affiché dans tableau)
            col.Visible = true;
            col.ReadOnly = true;
            col.DefaultCellStyle.Format = "d";                     // 'Permet d'afficher une date courte
            col.Width = 80;
            
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinNew", "Date fin");            // 'El.07 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[7];            // 'El.07 = Debut   (affiché dans tableau)
            col.Visible = true;
            col.ReadOnly = true;
            col.DefaultCellStyle.Format = "d";                     // 'Permet d'afficher une date courte
            col.Width = 80;

            //' **** Nombre d'heures mensuelles prévu ****
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(ref strGridGenerFormArg.grdDataGrid, 8, false, false, 55, strColorGrid.colorZoneEditableSeule);

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibellePeriodicite", "Périodicité");            // 'El.56 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[56];            // 'El.56 = Debut   (affiché dans tableau)
            col.Visible = true;
            col.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneWithClickDroitSeul, false);
            col.Width = 90;

            //' **** Total des heures préalables pour les collaborateurs qui arrivent tard ****
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNbreHeuresCumul", "Nbre heures cumul");            // 'El.57 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[57];            // 'El.57 = Debut   (affiché dans tableau)
            col.Visible = true;
            // The cumulative hours column is editable. It holds the hours already spent for
            // collaborators who join late.
            col.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneEditableSeule, false);
            col.DefaultCellStyle.Format = "HH:MM";
            col.Width = 55;

            //' **** Quantième ****
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloQuantieme", "Quantième");            // 'El.58 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[58];            // 'El.58 = Debut   (affiché dans tableau)
            col.Visible = true;
            col.ReadOnly = false;
            // "F0" shows the quantième as a whole number with no decimals.
            col.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneEditableSeule, false);
            col.Width = 90;

            //' **** Nombre d'heures mensuelles ****
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(ref strGridGenerFormArg.grdDataGrid, 59, true, false, 55, strColorGrid.colorZoneEditableSeule);

            //' **** Autres données d'examen ****
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "CodeDossier");            // 'El.107 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[107];           // 'El.107 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeProduit", "CodeProduit");            // 'El.108 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[108];            // 'El.108 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");            // 'El.109 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[109];            // 'El.109 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRefGuidMbuNew", "RefGuidMbuNew");            // 'El.110 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[110];           // 'El.110 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePeriodiciteNew", "CodePeriodiciteNew");            // 'El.111 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[111];           // 'El.111 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollabo", "CodeCollabo");            // 'El.112 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[112];            // 'El.112 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMisNew", "NoEnregMisNew");            // 'El.113 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[113];           // 'El.113 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMisOld", "NoEnregMisOld");            // 'El.114 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[114];            // 'El.114 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregTub", "NoEnregTub");            // 'El.115 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[115];            // 'El.115 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloChkReconduireOld", "ChkReconduireOld");            // 'El.116 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[116];           // 'El.116 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");            // 'El.117 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[117];            // 'El.117 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeProduitOld", "CodeProduitOld");            // 'El.118 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[118];            // 'El.118 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNbreMinutesCumulOld", "NbreMinutesCumulOld");            // 'El.119 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[119];            // 'El.119 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePeriodiciteOld", "CodePeriodiciteOld");            // 'El.120 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[120];           // 'El.120 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloQuantiemeOld", "QuantiemeOld");            // 'El.121 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[121];           // 'El.121 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutOld", "DateDebutOld");            // 'El.122 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[122];            // 'El.122 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinOld", "DateFinOld");            // 'El.123 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[123];           // 'El.123 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");            // 'El.124 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[124];            // 'El.124 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRefGuidMbuOld", "RefGuidMbuOld");            // 'El.125 = Debut   (affiché dans le tableau (.Add))     cololblCodeActi = Nom à donner par le programme. Vaut également pour RowName
            col = strGridGenerFormArg.grdDataGrid.Columns[125];           // 'El.125 = Debut   (affiché dans tableau)
            col.Visible = false;
            col.ReadOnly = true;
        }

        // 'Rechercher chaque enreg gérant le temps réel
        private void RechOneLineOnGridForMinutesTbe(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            int vl01;              // 'Compteur

            // 'Parcourir chaque ligne du tableau
            for (vl01 = 0; vl01 <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; vl01++)
            {
                // 'Copier l'enreg du tableau dans la structure de travail
                strGridGenerFormArg.vlNoEnregLigne = vl01;
                // Each row is first loaded into the working structure so that its vlNoEnregTub can
                // be compared. This overwrites strOneLineRecondPriberelGlob for every row scanned,
                // including rows that do not match.
                TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));       // 'Transfert des données sur la ligne du tableau dans la structure de travail
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub) == strRecondPriberelArg.lNoEnregTub)       // 'On est tombé sur le bon enreg à reporter dans le tableau
                {
                    // The minutes are read from the recordset's current record, so the caller must
                    // not move the recordset between setting lNoEnregTub and this call.
                    RemplirStruOneLineRecondPriberelGlobWithMinutes(ref strRecondPriberelArg);      // 'Remplir les minutes de chaque mois
                    // This runs after the minutes are loaded, so the "Old" values match the
                    // freshly read "New" ones. Swapping these two steps would copy the previous
                    // values into "Old".
                    SetNewValuesToOldValuesOnStruOneLineRecondPriberelGlob(ref strRecondPriberelArg.strOneLineRecondPriberelGlob); // 'Affecter les nouvelles valeurs aux anciennes
                    // 'Reporter le tout dans le tableau
                    TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));       // 'Transfert des données de la structure de travail sur la ligne du tableau
                }
            }
        }

        /// <summary>
        /// Copies the total and the 48 monthly minute counts from the current record of rcdColumn
        /// into the "New" fields of the working line. Field NN comes from column tbeNbreMinutesNN,
        /// and every name read here must appear in the SELECT built by
        /// szRenvQryForTbeRecondPriberelGlob. The recordset has to be positioned on a record before the
        /// call.
        /// </summary>
        private void RemplirStruOneLineRecondPriberelGlobWithMinutes(ref StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutesTotal");

            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew01 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes01");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew02 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes02");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew03 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes03");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew04 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes04");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew05 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes05");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew06 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes06");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew07 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes07");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew08 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes08");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew09 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes09");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew10 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes10");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew11 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes11");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew12 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes12");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew13 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes13");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew14 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes14");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew15 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes15");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew16 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes16");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew17 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes17");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew18 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes18");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew19 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes19");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew20 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes20");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew21 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes21");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew22 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes22");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew23 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes23");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew24 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes24");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew25 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes25");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew26 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes26");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew27 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes27");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew28 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes28");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew29 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes29");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew30 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes30");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew31 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes31");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew32 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes32");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew33 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes33");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew34 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes34");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew35 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes35");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew36 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes36");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew37 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes37");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew38 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes38");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew39 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes39");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew40 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes40");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew41 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes41");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew42 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes42");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew43 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes43");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew44 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes44");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew45 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes45");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew46 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes46");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew47 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes47");
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew48 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNbreMinutes48");
        }

        /// <summary>
        /// Builds the SELECT on the temporary table. Rows are always limited to the current user's
        /// id and the application code, so each user only reads their own rows. The column list
        /// must keep the 48 tbeNbreMinutes fields, because the reading method looks each one up by
        /// name.
        /// </summary>
        private string szRenvQryForTbeRecondPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, bool bAfterModifHeuresCumulArg)
        {
            string functionReturnValue = null;
            string szQuery;

            szQuery = "Select tbeCodeCollabo, tbeNomCollabo, ";
            szQuery = szQuery + "tbeNoEnreg, tbePrixVenteTotal, tbeNbreMinutesTotal, ";
            szQuery = szQuery + "tbeNbreMinutes01, tbeNbreMinutes02, tbeNbreMinutes03, tbeNbreMinutes04, ";
            szQuery = szQuery + "tbeNbreMinutes05, tbeNbreMinutes06, tbeNbreMinutes07, tbeNbreMinutes08, ";
            szQuery = szQuery + "tbeNbreMinutes09, tbeNbreMinutes10, tbeNbreMinutes11, tbeNbreMinutes12, ";
            szQuery = szQuery + "tbeNbreMinutes13, tbeNbreMinutes14, tbeNbreMinutes15, tbeNbreMinutes16, ";
            szQuery = szQuery + "tbeNbreMinutes17, tbeNbreMinutes18, tbeNbreMinutes19, tbeNbreMinutes20, ";
            szQuery = szQuery + "tbeNbreMinutes21, tbeNbreMinutes22, tbeNbreMinutes23, tbeNbreMinutes24, ";
            szQuery = szQuery + "tbeNbreMinutes25, tbeNbreMinutes26, tbeNbreMinutes27, tbeNbreMinutes28, ";
            szQuery = szQuery + "tbeNbreMinutes29, tbeNbreMinutes30, tbeNbreMinutes31, tbeNbreMinutes32, ";
            szQuery = szQuery + "tbeNbreMinutes33, tbeNbreMinutes34, tbeNbreMinutes35, tbeNbreMinutes36, ";
            szQuery = szQuery + "tbeNbreMinutes37, tbeNbreMinutes38, tbeNbreMinutes39, tbeNbreMinutes40, ";
            szQuery = szQuery + "tbeNbreMinutes41, tbeNbreMinutes42, tbeNbreMinutes43, tbeNbreMinutes44, ";
            szQuery = szQuery + "tbeNbreMinutes45, tbeNbreMinutes46, tbeNbreMinutes47, tbeNbreMinutes48, ";
            szQuery = szQuery + "tbeQuantieme ";

            szQuery = szQuery + "From TempBudgAct08 ";
            szQuery = szQuery + " Where tbeNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
            szQuery = szQuery + " And tbeCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RecondBudgets01.szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg), false);

            // 'Construire l'instruction SQL sur l'intégralité des dossiers
            // 'Autrement construire l'instruction SQL avec la mission
            if (!bAfterModifHeuresCumulArg)
            {
                // szNullVide turns null into an empty string, so a null dossier code also counts
                // as no filter.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeDossierOrModele)) != 0)
                {
                    szQuery = szQuery + " And tbeCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, false);
                }
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNoEnregMisNew) != 0)
                {
                    szQuery = szQuery + " And tbeNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisNew, false);
                }
            }
            else
            {
                // 'Construire l'instruction SQL sur le dossier et l'enregistrement de la ligne en cours
                szQuery = szQuery + " And tbeCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier, false);
                szQuery = szQuery + " And tbeNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub, false);
            }

            functionReturnValue = szQuery;
            return functionReturnValue;
        }

        // ' ====================================================================================================================================
        // ' BUT : Garnir le GrdTable avec les minutes de la table temporaire
        // '
        // ' IN : strGridGenerFormArg, strRecondPriberelArg
        // ' ====================================================================================================================================
        private void RemplirLstRecondGlobalRcdEdtWithTbe(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            string szQuery;     // 'Query créée pour l'affectation aux colonnes du tableau

            // '*************************************************************************************************
            // ' CONSTITUTION DU LIBELLE DE L'INSTRUCTION SQL POUR LES HORAIRES
            // '*************************************************************************************************
            szQuery = szRenvQryForTbeRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, false);

            // '*************************************************************************************************
            // ' OUVRIR L'INSTRUCTION SQL
            // '*************************************************************************************************
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdColumn, szQuery, strRecondPriberelArg.strArg);

            // '*************************************************************************************************
            // ' PARCOURIR JUSQU'A FIN DU RECORDSET
            // '*************************************************************************************************
            if (strRecondPriberelArg.rcdColumn.RecordCount > 0)
            {
                strRecondPriberelArg.rcdColumn.MoveFirst();
                // The loop exits only on EOF, so each pass must reach MoveNext or it never ends.
                while (true)
                {
                    if (!strRecondPriberelArg.rcdColumn.EOF)
                    {
                        // 'Retrouver le dossier déterminé pour faire les modifications qui concernent les différentes missions pour
                        // 'Un même poste
                        strRecondPriberelArg.lNoEnregTub = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tbeNoEnreg"));
                        RechOneLineOnGridForMinutesTbe(ref strGridGenerFormArg, ref strRecondPriberelArg);
                        strRecondPriberelArg.rcdColumn.MoveNext();
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // The recordset is closed on every path, including an empty result, so rcdColumn can
            // be opened again on the next call.
            strRecondPriberelArg.rcdColumn.Close();
        }
    }
}
