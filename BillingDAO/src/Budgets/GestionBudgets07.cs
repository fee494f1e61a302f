/*
 * Loads one collaborator's calendar days from the database into a DataGridView, lets the user edit
 * worked minutes, and writes a changed day back with a single UPDATE. Filling starts from
 * ChargerTableauGeneriqueForGridCalendCollPriberelForForm, which rebuilds the columns and adds one
 * row per record. The other public methods each cover one step of an edit: read a row back into
 * strOneLinePlannCalendColl, test it for a change and for the daily limit, then save it and make
 * it the new baseline, or restore the old value. strOneLinePlannCalendColl is the one buffer
 * shared by the recordset, the grid and the database, so each transfer overwrites whatever an
 * earlier step left in it. Each database method opens the base, runs its query and closes the base
 * again.
 */
using CalneLia.BillingCore.Database;
using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Xml.XPath;

namespace BillingDAO.Budgets
{
	/// <summary>
	/// Drives the employee calendar grid: builds its columns, fills it from PlageTpsCalendColl,
	/// refreshes rows after a week template change, checks and saves worked time, and opens the
	/// absence editor. Every method reads and writes grid cells by position, so the column order
	/// set in CreeColonnesTableauGeneriqueForGridCalendCollPriberel is a contract shared by all of them.
	/// </summary>
	public class GestionBudgets07
	{
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Gives access to the shared libraries (Library, CopyLibrary, LibraryBdd); every query,
		/// conversion and database call in this class goes through them.
		/// </summary>
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		/// <summary>
		/// Used only while building the columns, to read the grid's colour set and to paint column
		/// backgrounds.
		/// </summary>
		private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

		/// <summary>
		/// Stores the two shared objects, and every helper that takes arguments is built from the
		/// same pair, so they all work against the same arguments and libraries.
		/// </summary>
		public GestionBudgets07(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			//Instanciation...

			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
		}

        /// <summary>
        /// Empties the grid and adds eleven columns in a fixed order: 0 day, 1 date, 2 worked time,
        /// 3 non-worked time, 4 week template label, 5 absences button, then hidden columns 6 to 8
        /// for the Ptc, Ptt and Cao record keys, 9 for the worked time as loaded, and 10 for the
        /// template code. Among the visible columns, only 2 and 5 are not read-only. Every other
        /// method reads and writes cells by these indices, so inserting or moving a column means
        /// changing each Cells[n] in this class.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForGridCalendCollPriberel(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet de creer les colonnes du dataGrid servant de tableau gerneique (utilise pour le module de saisie du Autre Release(07)...

            DataGridViewColumn oneColumn;
            var strStyle = new ConstantsTypes.StruColorGrid();

            // The style structure is reset and then filled from the collaborator colour settings
            // read through strArg. Only its editable-zone and right-click-zone colours are used
            // below.
            strStyle.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strGridGenerFormArg.strArg, ref strStyle, true);
            //Init des colonnes du data grid.........
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Rows are cleared before the columns. The grid is therefore empty when loading
            // starts, and the loader relies on new rows taking indices 0, 1, 2 and so on.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            // The user can neither add nor delete rows, because each row stands for one loaded
            // calendar record and carries that record's keys in hidden columns.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            //1ere colonne a renseigner : colonne jour
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNomJourSem", "Jour");
            // Each column is fetched back by its index right after being added, so that index must
            // match the number of columns added before it.
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[0];
            oneColumn.Visible = true;
            oneColumn.ReadOnly = true;
            oneColumn.Width = 100;

            //2eme colonne a renseigner : colonne date
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollDate", "Date");
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[1];
            oneColumn.Visible = true;
            oneColumn.DefaultCellStyle.Format = "d";
            oneColumn.ReadOnly = true;
            oneColumn.Width = 80;

            //3eme colonne a renseigner : colonne temps travaillé
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollTempsTrav", "Temps travaillé");
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[2];
            oneColumn.Visible = true;
            oneColumn.DefaultCellStyle.Format = "HH:MM";
            // Column 2 is the only visible text column the user types into. It gets the
            // editable-zone colour so that it stands out.
            DataGridView01.SetBackColorToColumnGrid(ref oneColumn, strStyle.colorZoneEditableSeule, false);
            oneColumn.ReadOnly = false;
            oneColumn.Width = 90;

            //4eme colonne a renseigner : colonne temps non travaillé
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollTempsNonTrav", "Temps non travaillé");
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[3];
            oneColumn.Visible = true;
            oneColumn.DefaultCellStyle.Format = "HH:MM";
            oneColumn.ReadOnly = true;
            oneColumn.Width = 90;

            //5eme colonne a renseigner : colonne modele semaine
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollModeleSemaine", "Modèle semaine");
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[4];
            oneColumn.Visible = true;
            oneColumn.ReadOnly = true;
            // Column 4 stays read-only but takes the right-click-zone colour from the style set.
            DataGridView01.SetBackColorToColumnGrid(ref oneColumn, strStyle.colorZoneWithClickDroitSeul, false);
            oneColumn.Width = 110;

            //6eme colonne a renseigner : colonne modele absences
            DataGridViewButtonColumn oneColumnButtonCellAbsences;

            // UseColumnTextForButtonValue makes every button show the column Text "...". That is
            // why the buffer-to-row transfer never writes cell 5; the cell's colour is set per row
            // by AffColorButtonAbsencesCalendCollDataGrid.
            oneColumnButtonCellAbsences = new DataGridViewButtonColumn();
            {
                oneColumnButtonCellAbsences.HeaderText = "Absences";
                oneColumnButtonCellAbsences.Name = "coloPriberelCalendCollAbsences";
                oneColumnButtonCellAbsences.UseColumnTextForButtonValue = true;
                oneColumnButtonCellAbsences.FlatStyle = FlatStyle.System;
                oneColumnButtonCellAbsences.CellTemplate.Style.BackColor = Color.Honeydew;
                oneColumnButtonCellAbsences.Text = "...";
                strGridGenerFormArg.grdDataGrid.Columns.Add(oneColumnButtonCellAbsences);
            }

            // Index 5 is right only because exactly five columns were added before the button
            // column.
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[5];
            oneColumn.Visible = true;
            oneColumn.ReadOnly = false;
            oneColumn.Width = 60;
            oneColumn.ToolTipText = "Cliquer sur ce bouton pour définir" + "\r\n" + "les absences sur le jour courant.";

            //7eme colonne a renseigner : colonne No Enreg Table Planning Collaborateur (Ptc)
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNoEnregPtc", "NoEnregPtc");
            // Columns 6 to 8 hide the record keys a row is saved and opened with. Column 6 is read
            // back into vlNoEnregPtc, which becomes the UPDATE key in
            // SetNewHoursTravailleesForCalendCollPriberel and the Ptc key given to the absence
            // form.
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[6];
            oneColumn.Visible = false;
            oneColumn.ReadOnly = true;
            oneColumn.Width = 170;

            //8eme colonne a renseigner : colonne No Enreg Table Planning type semaine(Ptt))
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNoEnregPtt", "NoEnregPtt");
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[7];
            oneColumn.Visible = false;
            oneColumn.ReadOnly = true;
            oneColumn.Width = 170;

            //9eme colonne a renseigner : colonne No Enreg Table Calendrier Collaborateur (Cao))
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollNoEnregCao", "NoEnregCao");
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[8];
            oneColumn.Visible = false;
            oneColumn.ReadOnly = true;
            oneColumn.Width = 170;

            //10eme colonne a renseigner : colonne old temps travaillé
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollTempsTravOld", "TempsTravailleOld");
            // Column 9 keeps the worked time as loaded. After both cells are read back,
            // bLigneModifieeForPlannCalendCollDataGrid compares it with column 2.
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[9];
            oneColumn.Visible = false;
            oneColumn.ReadOnly = false;
            oneColumn.Width = 110;

            //11eme colonne a renseigner : colonne old code modele type semaine
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendCollCodeModeleSemaine", "CodeModèleSemaine");
            // Column 10 holds the template code that belongs to the label shown in column 4.
            oneColumn = strGridGenerFormArg.grdDataGrid.Columns[10];
            oneColumn.Visible = false;
            oneColumn.ReadOnly = true;
            oneColumn.Width = 110;
        }

        /// <summary>
        /// Builds the SELECT for one collaborator's calendar days, ordered by date. With
        /// bAffSemaineArg false it filters on the month bounds, and only when both are non-null;
        /// otherwise every day of the collaborator is returned. With true it always filters on the
        /// Ptt start and end dates, after passing them through vRechDateDebSemaine and
        /// vRechDateFinSemaine.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForGridCalendCollPriberel(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bAffSemaineArg)
        {
            //Permet de renvoyer une chaine contenant une qry select permettant de remplir un datagrivview suivant les envntl....
            //si bAffSemaineArg et a True dans le contexte de la reflexion semaine statistique

            string szSqlRenvoi;

            szSqlRenvoi = "";

            //Modele de base pour remplir le tableau...........
            string szSelectQry1 = "SELECT Col01.colCodeCollabo, Ptc01.ptcDateCalendrier, Ptc01.ptcNoEnreg, Ptc01.ptcNoEnregPtt, ";
            szSelectQry1 += " Ptc01.ptcNombreMinutesTravaillees, Ptt01.pttCode, Ptt01.pttLibelle, Cao01.caoNoEnreg, ";
            szSelectQry1 += " Ptn01.SommMinutesNonTravaillees ";
            szSelectQry1 += " FROM PlageTpsCalendColl As Ptc01 ";
            // PlageTempsSemType is joined with a LEFT JOIN, so days with no week template still
            // come back with null pttCode and pttLibelle. The calendar and collaborator joins are
            // inner, so a day that lacks either one is dropped.
            szSelectQry1 += " LEFT JOIN PlageTempsSemType As Ptt01 ON (Ptt01.pttNoEnreg = Ptc01.ptcNoEnregPtt) ";
            szSelectQry1 += " Inner JOIN CalendrierCollaborateur As Cao01 ON (Cao01.caoNoEnreg = Ptc01.ptcNoEnregCao) ";
            szSelectQry1 += " Inner JOIN Collaborateurs As Col01 ON (Col01.colNoEnreg = Cao01.caoNoEnregCol) ";
            // Non-worked minutes come from a view matched on collaborator and date. The LEFT JOIN
            // keeps days that have no match in the view; for those days SommMinutesNonTravaillees
            // is null.
            szSelectQry1 += " LEFT JOIN viewPlageTpsCalendCollNoTrav04 As Ptn01 On (Cao01.caoNoEnregCol = Ptn01.caoNoEnregCol And ";
            szSelectQry1 += "Ptc01.ptcDateCalendrier = Ptn01.ptcDateCalendrier) ";

            //Les conditions du where...
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlRenvoi);
            // AjoutAndSqlWhereFrm is called before each condition with the text built so far. The
            // collaborator code, quoted through szRenvChaineSQL, is always the first condition.
            szSqlRenvoi += "Col01.colCodeCollabo" + " = " + ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannCalendColl.vszCodeCollaboCld, false);

            if (!bAffSemaineArg)
            {
                // Both month bounds must be set. If either is null, no date filter is added at
                // all.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthFrm) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendColl.vDateFinMonthFrm))
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlRenvoi);
                    szSqlRenvoi += " Ptc01.ptcDateCalendrier" + " >= " + ClassesDAO.Library.szRenvDateSQL(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthFrm, true);
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlRenvoi);
                    szSqlRenvoi += " Ptc01.ptcDateCalendrier" + " <= " + ClassesDAO.Library.szRenvDateSQL(strPlannCollPriberelArg.strPlannCalendColl.vDateFinMonthFrm, true);
                }
            }
            else
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlRenvoi);
                // In week mode both bounds are always added, without any null test on the Ptt
                // dates.
                szSqlRenvoi += " Ptc01.ptcDateCalendrier" + " >= " + ClassesDAO.Library.szRenvDateSQL(ClassesDAO.Library.vRechDateDebSemaine(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutForPttFrm), true);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlRenvoi);
                szSqlRenvoi += " Ptc01.ptcDateCalendrier" + " <= " + ClassesDAO.Library.szRenvDateSQL(ClassesDAO.Library.vRechDateFinSemaine(strPlannCollPriberelArg.strPlannCalendColl.vDateFinForPttFrm), true);
            }

            // The Where keyword is added only when some condition text was produced.
            if (Strings.Len(szSqlRenvoi) != 0)
            {
                //La clause where...
                szSelectQry1 = szSelectQry1 + Strings.Space(1) + "Where" + Strings.Space(1) + szSqlRenvoi;
            }

            //On ordonne...
            szSelectQry1 += " Order By Ptc01.ptcDateCalendrier";

            // The result is ordered by date, so rows loaded from it appear in calendar order.
            return szSelectQry1;
        }

        /// <summary>
        /// Copies the current record of rcdForAff into strOneLinePlannCalendColl through the
        /// null-aware readers; the grid argument is not touched. vlTempsTravOld is read from the
        /// same column as vlTempsTrav, so a freshly loaded line never counts as modified for
        /// bLigneModifieeForPlannCalendCollDataGrid.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLinePlannCalendCollDataGrid(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet de transferer un enreg du rcd for affi vers une structure de reception unique pour le tableau

            System.Nullable<DateTime> vDateTampon;

            // The date is read once and reused both for the day name and for vDate.
            vDateTampon = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "ptcDateCalendrier");

            strPlannCollPriberelArg.strOneLinePlannCalendColl.vszJour = ClassesDAO.Library.szRenvoieJourSemaine(vDateTampon);
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate = vDateTampon;
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTrav = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "ptcNombreMinutesTravaillees");
            // This value is null when the view has no row for that date, which is how days without
            // absences come back.
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsNonTrav = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "SommMinutesNonTravaillees");
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vszLibelleModeleSemaine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "pttLibelle");
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "ptcNoEnreg");
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "ptcNoEnregPtt");
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregCao = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "caoNoEnreg");
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTravOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "ptcNombreMinutesTravaillees");
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vszCodeModeleSemaine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPlannCollPriberelArg.rcdForAff, "pttCode");
        }

        /// <summary>
        /// Colours the absences button Chartreuse when the buffer's non-worked minutes, after
        /// lNullZero, are not zero, and White otherwise. It then paints the whole row red when the
        /// date passes bDateFeriee. It reads the buffer, not the grid, so the buffer must already
        /// hold the line shown at lIndiceLigneArg.
        /// </summary>
        private void AffColorButtonAbsencesCalendCollDataGrid(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, int lIndiceLigneArg)
        {
            //Permet de D'afficher la couleur du bouton "..." correspondant a la colonne absence suivant le referentiel absence temps non travaillés...........

            DataGridViewCellStyle strMyCellStyle;

            // A new style object is built on every call, so each button cell gets its own style
            // instance.
            strMyCellStyle = new DataGridViewCellStyle();

            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsNonTrav) != 0)
            {
                strMyCellStyle.BackColor = Color.Chartreuse;
            }
            else
            {
                strMyCellStyle.BackColor = Color.White;
            }

            // A style set directly on the cell takes precedence over the row's DefaultCellStyle,
            // so the button keeps its Chartreuse or White colour even on a red row.
            strGridGenerFormArg.grdDataGrid.Rows[lIndiceLigneArg].Cells[5].Style = strMyCellStyle;

            // The holiday test is skipped when the date is null.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate))
            {
                if (ClassesDAO.Library.bDateFeriee(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate))
                {
                    // Red is only ever set here, never cleared. A row's date does not change
                    // between refreshes, so a holiday row keeps its colour.
                    strGridGenerFormArg.grdDataGrid.Rows[lIndiceLigneArg].DefaultCellStyle.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Rebuilds the columns, opens the database and runs the month-mode query. It then adds one
        /// row per record in date order: each record goes into the buffer, the buffer goes into the
        /// new row, and the row is coloured from the buffer.
        /// </summary>
        public void ChargerTableauGeneriqueForGridCalendCollPriberelForForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet de charger les données de la table "PlageTpsCalendColl" au sein d'un datagrid (DataGridView 
            //dans le cas present)

            string szSqlSelect = "";
            // Counts the rows added so far. Because the grid was emptied first, this count always
            // equals the index of the row just added.
            int lIndiceLigne = 0;
            bool bExitDo;


            //Instanciation de toutes les structures I/O...........................
            CreeColonnesTableauGeneriqueForGridCalendCollPriberel(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            //Ouverture de la base d'import..................
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            // false selects the month bounds rather than the week bounds.
            szSqlSelect = szRenvQryForTableauGeneriqueForGridCalendCollPriberel(ref strPlannCollPriberelArg, false);

            //On instancie l'objet recordset pour l'affichage...
            strPlannCollPriberelArg.rcdForAff = new ADODB.RecordsetClass();

            //on ouvre le recordset pour l'affichage des données dans le DataGrid......
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.rcdForAff, szSqlSelect, strGridGenerFormArg.strArg);


            // The loop runs only when RecordCount is positive, and from there it walks the records
            // until EOF.
            if (strPlannCollPriberelArg.rcdForAff.RecordCount > 0)
            {
                strPlannCollPriberelArg.rcdForAff.MoveFirst();
                bExitDo = false;

                while (!bExitDo)
                {
                    if (!strPlannCollPriberelArg.rcdForAff.EOF)
                    {
                        // The row is added before it is filled, because both calls below write
                        // into Rows[lIndiceLigne] and need that row to exist.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        TransfertOneEnregRcdOnStruOneLinePlannCalendCollDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                        TransfertStruOneLinePlannCalendCollOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lIndiceLigne);
                        // The colouring comes after the record-to-buffer transfer because it reads
                        // its values from the buffer.
                        AffColorButtonAbsencesCalendCollDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lIndiceLigne);

                        strPlannCollPriberelArg.rcdForAff.MoveNext();
                        lIndiceLigne = lIndiceLigne + 1;
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            // The recordset is closed whether or not it had rows, and the database is closed
            // afterwards.
            strPlannCollPriberelArg.rcdForAff.Close();

            //fermeture de la base ADO
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Finds the grid row whose date equals the date currently in the buffer and stores its
        /// index in vlNoLigneForAffSem, or leaves that field null when no row matches. Each scanned
        /// row is read into the same buffer. On return, the buffer therefore holds the matching
        /// row, or the last row scanned, not the record it started with.
        /// strGridGenerFormArg.lIndiceLigne is also left on the last row checked.
        /// </summary>
        private void RechNoLineAfterModifSemTypeForGridCalendCollPriberel(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet de rechercher le no de la ligne dans le datagrid contenant la date si semaine type appliquee

            System.Nullable<DateTime> vDateTampon;

            // The target date is saved first because each pass of the loop overwrites vDate.
            vDateTampon = strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate;
            // The index is reset to null so that a miss does not reuse the row found for an
            // earlier record.
            strPlannCollPriberelArg.vlNoLigneForAffSem = default(Nullable<int>);

            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                strGridGenerFormArg.lIndiceLigne = i;

                TransfertOneLineOnStruOneLinePlannCalendCollDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);

                //Comparaison de date....
                if (ClassesDAO.CopyLibrary.iCompDate(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate, vDateTampon) == 0)
                {
                    //On a trouve la ligne hurrauuuu !!
                    strPlannCollPriberelArg.vlNoLigneForAffSem = strGridGenerFormArg.lIndiceLigne;
                    // The first matching row wins; later rows with the same date are not checked.
                    break;
                }
            }
        }

        /// <summary>
        /// Re-reads, in week mode, the days around a changed week template and refreshes only the
        /// rows already in the grid. No row is added or removed, and records whose date has no row
        /// are skipped. The search moves strGridGenerFormArg.lIndiceLigne, which
        /// ClickOnButtonAbsencesInGridForGenerCalendCollPriberelForForm uses as the current row.
        /// </summary>
        public void AfterModificationSemaineTypeForGridCalendCollPriberelForForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet d'afficher les données de la table "PlageTpsCalendColl" dans un datagrid apres modification d'élément de semaine type...

            string szSqlSelect = "";
            bool bExitDo;


            //Ouverture de la base d'import..................
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            //on construit la requete en prenant en compte la table "PlageTpsCalendColl"...........
            szSqlSelect = szRenvQryForTableauGeneriqueForGridCalendCollPriberel(ref strPlannCollPriberelArg, true);

            //On instancie l'objet recordset pour l'affichage...
            strPlannCollPriberelArg.rcdForAff = new ADODB.RecordsetClass();

            //on ouvre le recordset pour l'affichage des données dans le DataGrid......
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.rcdForAff, szSqlSelect, strGridGenerFormArg.strArg);


            if (strPlannCollPriberelArg.rcdForAff.RecordCount > 0)
            {
                strPlannCollPriberelArg.rcdForAff.MoveFirst();
                bExitDo = false;

                while (!bExitDo)
                {
                    if (!strPlannCollPriberelArg.rcdForAff.EOF)
                    {
                        // The record is loaded first so that its date is in the buffer for the
                        // search.
                        TransfertOneEnregRcdOnStruOneLinePlannCalendCollDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                        RechNoLineAfterModifSemTypeForGridCalendCollPriberel(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

                        // On a match, the record is read into the buffer a second time, because
                        // the search replaced the buffer with grid contents. Without that second
                        // read, the row would be rewritten with its own old values.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vlNoLigneForAffSem))
                        {
                            //On a retrouve la ligne, on transfert alors les données...
                            TransfertOneEnregRcdOnStruOneLinePlannCalendCollDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                            TransfertStruOneLinePlannCalendCollOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem));
                            AffColorButtonAbsencesCalendCollDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlNoLigneForAffSem));
                        }

                        // MoveNext sits outside the match test, so unmatched records are skipped
                        // instead of stalling the loop.
                        strPlannCollPriberelArg.rcdForAff.MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            strPlannCollPriberelArg.rcdForAff.Close();

            //fermeture de la base ADO
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Refuses the buffer's worked minutes when they exceed 720 (12 hours) and shows the
        /// excess-hours dialog; 720 itself is accepted. For example, 12 h 00 is 720 minutes and
        /// passes, while 12 h 01 is 721 and returns false. Only vlTempsTrav is checked; non-worked
        /// minutes do not count toward the limit.
        /// </summary>
        public bool bModifCurrentLineForGenerCalendCollPriberelPossibleFait(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet de Tester si on a pas depasse la valeur maxi travailles pour un jour...
            //Renvoi True -> Sortie autorisee...
            //Renvoi False Sortie refusée..

            bool bTestModifRenvoi = true;

            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTrav) > 720)
            {
                //On refuse la modification !!
                ClassesDAO.Library.AffDialogBoxExcesHeuresTravaillees(true);
                bTestModifRenvoi = false;
            }
            return bTestModifRenvoi;
        }

        /// <summary>
        /// Returns true when the worked minutes differ from the Old value, with both passed through
        /// lNullZero first. No other field is compared, so a change of template or absences alone
        /// does not count as a modification.
        /// </summary>
        public bool bLigneModifieeForPlannCalendCollDataGrid(ref ConstantsTypes.StruOneLinePlannCalendColl strOneLinePlannCalendCollArg)
        {
            //Permet de tester si la ligne en cours a ete modifie

            bool bRenvOK = false;

            if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCalendCollArg.vlTempsTrav) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCalendCollArg.vlTempsTravOld))
            {
                //Cest bon, le temps travaille saisi est != temps precedent...
                bRenvOK = true;
            }
            return bRenvOK;
        }

        /// <summary>
        /// Makes the current worked minutes the new baseline, so
        /// bLigneModifieeForPlannCalendCollDataGrid then returns false for the same line. Worked
        /// time is the only field with an Old copy.
        /// </summary>
        public void RemettreOldValuesWithNewValuesOnStruOneLinePlannCalendColl(ref ConstantsTypes.StruOneLinePlannCalendColl strOneLinePlannCalendCollArg)
        {
            //Permet de remettre les field "OLD" aux memes valeurs que les valeurs actuellesde la struct....

            strOneLinePlannCalendCollArg.vlTempsTravOld = strOneLinePlannCalendCollArg.vlTempsTrav;
        }

        /// <summary>
        /// Does the reverse: it discards the edited worked minutes and restores the loaded value,
        /// for example to undo a value that bModifCurrentLineForGenerCalendCollPriberelPossibleFait
        /// refused. The grid keeps showing the typed text until the buffer is written back to the
        /// row.
        /// </summary>
        public void RemettreOldValuesOnStruOneLinePlannCalendColl(ref ConstantsTypes.StruOneLinePlannCalendColl strOneLinePlannCalendCollArg)
        {
            //Permet de remettre les anciennes valeurs OLD sur les valeurs actuelles de la struct....

            strOneLinePlannCalendCollArg.vlTempsTrav = strOneLinePlannCalendCollArg.vlTempsTravOld;
        }

        /// <summary>
        /// Writes the buffer into row lRowIndexArg, turning minute counts into hour-minute strings
        /// for columns 2, 3 and 9 and the date into a string. Cell 5 is not written, because the
        /// button shows the column text. The row must already exist.
        /// </summary>
        public void TransfertStruOneLinePlannCalendCollOnOneLineDataGrid(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            //Permet de transferer une structure source ver une ligne cible du datagrid de saisie 

            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = strPlannCollPriberelArg.strOneLinePlannCalendColl.vszJour;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTrav));
            // Non-worked minutes are display only. They change when the row is rewritten from a
            // record, not through typing.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsNonTrav));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = strPlannCollPriberelArg.strOneLinePlannCalendColl.vszLibelleModeleSemaine;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtc;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value = strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtt;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value = strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregCao;
            // The Old value travels through a hidden cell as text. After a round trip, both sides
            // of the comparison in bLigneModifieeForPlannCalendCollDataGrid have therefore been
            // through the same conversion.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTravOld));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = strPlannCollPriberelArg.strOneLinePlannCalendColl.vszCodeModeleSemaine;
        }

        /// <summary>
        /// Does the inverse of the buffer-to-row transfer, parsing each cell back: strings for 0, 4
        /// and 10, a date for 1, minutes from hour-minute text for 2, 3 and 9, and integers for the
        /// keys in 6 to 8. Cell 5 is not read. Every grid-backed field of the buffer is replaced,
        /// so whatever the buffer held before is lost.
        /// </summary>
        public void TransfertOneLineOnStruOneLinePlannCalendCollDataGrid(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            //Permet de transferer une ligne source du datagrid de saisie vers la structure cible

            strPlannCollPriberelArg.strOneLinePlannCalendColl.vszJour = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value, true);
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value);
            // Column 2 is the cell the user edits. This is where typed text becomes the minute
            // count that the limit check tests and SetNewHoursTravailleesForCalendCollPriberel
            // saves.
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTrav = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, false, true));
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsNonTrav = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, false, true));
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vszLibelleModeleSemaine = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true);
            // Each key is formatted through the decimal-separator helper first and then converted
            // to an integer.
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtc = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value), true);
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtt = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value), true);
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregCao = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value), true);
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTravOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value, false, true));
            strPlannCollPriberelArg.strOneLinePlannCalendColl.vszCodeModeleSemaine = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value, true);
        }

        /// <summary>
        /// Opens the absence form modally for the row at strGridGenerFormArg.lIndiceLigne, which
        /// must already point to the clicked row. The form receives the row's date, the
        /// collaborator code, the Ptc key and the origin tag PTC_PTN. Once the form closes, its
        /// modified flag is copied into bActiviteModifOrSupprForTac. The grid is not refreshed
        /// here, so column 3 and the button colour change only when the rows are rewritten.
        /// </summary>
        public void ClickOnButtonAbsencesInGridForGenerCalendCollPriberelForForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet d'activer formulaire de modif des absences PTN dans PlageTpsCalendCollNonTrav

            ProduitsCategorie.ClsFrmPriberelAbsences02 myClsFrm;

            //instanciation du formulaire des absences
            myClsFrm = new BillingDAO.ProduitsCategorie.ClsFrmPriberelAbsences02(ArgumentsDAO, ClassesDAO);

            // Reading the row fills the buffer from grid text, including any unsaved worked time
            // typed into column 2.
            TransfertOneLineOnStruOneLinePlannCalendCollDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);

            myClsFrm.gvJourSelectionneVpdFrm = strPlannCollPriberelArg.strOneLinePlannCalendColl.vDate;
            myClsFrm.gvszCodeCollaboVpdFrm = strPlannCollPriberelArg.strPlannCalendColl.vszCodeCollaboCld;
            myClsFrm.gvlNoEnregPtcVpdFrm = strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtc;
            myClsFrm.gvszOrigDataVpdFrm = "PTC_PTN";

            //Ouverture du formulaire de modif des absences...............
            myClsFrm.ShowDialog();

            //si les datas out ete modifiees...
            strPlannCollPriberelArg.bActiviteModifOrSupprForTac = myClsFrm.gbDatasModifiedResFrm;
        }

        /// <summary>
        /// Saves the buffer's worked minutes into the PlageTpsCalendColl record whose ptcNoEnreg
        /// equals the buffer's Ptc key, as a single UPDATE, opening and closing the database around
        /// it. It uses strPlannCollPriberelArg.strArg rather than the grid's argument. It does not
        /// touch vlTempsTravOld, so the Old value and column 9 keep the loaded value until they are
        /// reset separately.
        /// </summary>
        public void SetNewHoursTravailleesForCalendCollPriberel(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            //Permet de valider en base de données  la nouvelle valeur renseignée dans le datagrid...

            string szSqlStat;

            szSqlStat = "";

            //Ouverture de la base...
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            //Elaboration de la requete...........
            szSqlStat = "UPDATE PlageTpsCalendColl SET " + "ptcNombreMinutesTravaillees" + " = ";
            // Both the new value and the key are formatted with szRenvNbreSQLInteger, which
            // receives the nullable fields directly.
            szSqlStat += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCalendColl.vlTempsTrav);
            szSqlStat += " WHERE " + "ptcNoEnreg" + " = ";
            szSqlStat += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCalendColl.vlNoEnregPtc);

            // The outcome of the UPDATE is not checked here.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlStat, strPlannCollPriberelArg.strArg.strTbaSql);

            //Fermeture de la base...
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
    }
}
