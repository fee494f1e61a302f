/*
 * Fills a WinForms DataGridView with one row per record from a query on the "CTRL_TEMPS" table,
 * showing a code, a name, a computed status text, a folder path and an archive value. The public
 * loader opens the SQL Server connection, rebuilds the five columns, builds the sorted query, then
 * walks the ADODB recordset adding rows with alternating background colours, and finally closes
 * the recordset and connection. The status text comes from checking the record's flag columns in a
 * fixed order, where the first failing check decides the message. The grid, connection arguments
 * and processing type all travel in the StruGridGenerForm passed in, while the query builder and
 * database helpers are reached through ClassesDAO.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ADODB;
using VB = Microsoft.VisualBasic;
using Microsoft.VisualBasic;
using Constantes = BillingDAO.ConstantsTypes;

using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;

namespace BillingDAO.Temps
{
    public class GestionTempCtrlTemps10
    {
        //========================================= CONSTRUCTEUR ========================================

        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives access to the query builder, the database library and the conversion helpers that
        /// every method below calls.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Keeps both references as given, so they must be set before the loader runs.
        /// </summary>
        public GestionTempCtrlTemps10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            ArgumentsDAO= myArgumentsDAO;
            ClassesDAO= myClassesDAO; 

        }

        //=============================== FONCTIONS PRIVEES ==================================
        private void CreeColonnesTableauGeneriqueForTempCtrlTemps(Constantes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn coloBoolSel = new DataGridViewCheckBoxColumn();


            // Rows and columns are both cleared, so calling the loader again replaces the grid's
            // contents instead of appending to them.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // Users cannot add, delete, reorder or resize rows, so the grid only shows what the
            // loader puts in it.
            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode
                = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Columns are added in a fixed order after the clear, so Columns[0] to Columns[4] are
            // the ones just added. The loader writes cells by these same indices, so changing the
            // order here means changing it there too.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTcrCodeCollabo", "Code");
            DataGridViewColumn coloTcrCodeCollabo = strGridGenerFormArg.grdDataGrid.Columns[0];
            coloTcrCodeCollabo.Visible = true;
            coloTcrCodeCollabo.ReadOnly = true;
            coloTcrCodeCollabo.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTcrNomCollabo", "Nom");
            DataGridViewColumn coloTcrNomCollabo = strGridGenerFormArg.grdDataGrid.Columns[1];
            coloTcrNomCollabo.Visible = true;
            coloTcrNomCollabo.ReadOnly = true;
            coloTcrNomCollabo.Width = 140;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTcrDescriptif", "Descriptif");
            DataGridViewColumn coloTcrDescriptif = strGridGenerFormArg.grdDataGrid.Columns[2];
            coloTcrDescriptif.Visible = true;
            coloTcrDescriptif.ReadOnly = true;
            coloTcrDescriptif.Width = 290;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTcrChemin", "Répertoire du collaborateur");
            DataGridViewColumn coloTcrChemin = strGridGenerFormArg.grdDataGrid.Columns[3];
            coloTcrChemin.Visible = true;
            coloTcrChemin.ReadOnly = true;
            coloTcrChemin.Width = 290;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTcrCollaboArchive", "Collabor. Archive");
            DataGridViewColumn coloTcrCollaboArchive = strGridGenerFormArg.grdDataGrid.Columns[4];
            coloTcrCollaboArchive.Visible = true;
            coloTcrCollaboArchive.ReadOnly = true;
            coloTcrCollaboArchive.Width = 70;
        }
        //==========================================================================================
        private String szRenvQryForTableauGeneriqueTempCtrlTemps(Constantes.StruGridGenerForm strGridGenerFormArg)
        {
            String szQryBase;
            String szQryCompl;

            // The shared builder produces the base query for the "CTRL_TEMPS" table, and only the
            // ordering is added here, so the builder's text must be able to take a trailing Order
            // By.
            szQryBase = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempCtrlTemps(strGridGenerFormArg.strArg, "CTRL_TEMPS", null);
            // Sorting by name and then by code keeps rows with the same name in code order.
            szQryCompl = " Order By tcrNomCollabo, tcrCodeCollabo";

            return szQryBase + szQryCompl;
        }
        /// <summary>
        /// Returns the status text for the record the recordset is on, without moving it. Checks
        /// run in a fixed order and the first one that fails sets the message. For example, if the
        /// path is set, tcrBaseExiste is 1 and tcrBaseExisteWithDate is 0, the result is the
        /// date/heure message, whatever the later flags hold.
        /// </summary>
        private String szRenvDescriptifForTcr(Constantes.StruGridGenerForm strGridGenerFormArg, ADODB.Recordset rcdTcrArg)
        {
            String szRetour;

            szRetour = "";
            // A null path and an empty path both count as missing, and this check comes before all
            // flag checks.
            if (VB.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTcrArg, "tcrPathBaseCollabo"))) == 0)
            {
                szRetour = "Répertoire du collaborateur non définissable ou entité inconnue.";
            }
            else
            {
                // Some flags report success and others report failure. tcrBaseExiste,
                // tcrBaseExisteWithDate and tcrBaseOuverte give a message when false, while the
                // other flags give a message when true.
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseExiste")))
                {
                    szRetour = "Pas de base présente";
                }
                else
                {
                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseExisteWithDate")))
                    {
                        szRetour = "Impossible de modifier la date/heure de modification de la base";
                    }
                    else
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseNonSupprimable")))
                        {
                            szRetour = "Impossible de supprimer la base temporaire GiTempsCompact.Mdb";
                        }
                        else
                        {
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseNonCompactee")))
                            {
                                szRetour = "Impossible de compacter la base avec JetComp.Exe";
                            }
                            else
                            {
                                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseNonSupprAfterJetComp")))
                                {
                                    szRetour = "Impossible de supprimer la base temporaire GiTempsCompact.Mdb après JetComp.Exe";
                                }
                                else
                                {
                                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseOuverte")))
                                    {
                                        szRetour = "Impossible d'ouvrir la base en mode exclusif";
                                    }
                                    else
                                    {
                                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseNoRead")))
                                        {
                                            szRetour = "Impossible de compacter la base avec DBEngine.CompactDatabase()";
                                        }
                                        else
                                        {
                                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTcrArg, "tcrBaseNoExistsAfterCompactDAO")))
                                            {
                                                szRetour = "Impossible de rechercher-copier la nouvelle base après DBEngine.CompactDatabase()";
                                            }
                                            else
                                            {
                                                // Only a record that passes every check reaches
                                                // here, and the success text depends on the
                                                // processing type. Any other szTypeTraitement value
                                                // leaves the result as "", so the Descriptif cell
                                                // shows nothing.
                                                switch (strGridGenerFormArg.szTypeTraitement)
                                                {
                                                    case "RES_TCR_COMPACT_MDB":
                                                        szRetour = "Base présente et compactée";
                                                        break;

                                                    case "RES_TCR_RAZ_ACCRECEPT":
                                                        szRetour = "Historique des envois de temps supprimé";
                                                        break;

                                                    case "RES_TCR_RAZ_CHGTMISSION":
                                                        szRetour = "Historique des transferts de mission supprimé";
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return szRetour;
        }
        //=============================== FONCTIONS PUBLIQUES ==================================
        public void ChargerTableauGeneriqueTempCtrlTempsForForm(Constantes.StruGridGenerForm strGridGenerFormArg)
        {
            // The recordset is created here and closed at the end of this method, after the grid
            // is filled.
            ADODB.Recordset rdoLocArg = new ADODB.RecordsetClass();
            String szQryBase;
            Boolean bFinBoucle;
            int nIndiceDansGrille;
            Color LightTurquoise = new Color();
            Color LightBlue = new Color();
            Color colorToUse = new Color();

            // These are the two RGB row background colours, turquoise (200,250,250) and blue
            // (200,200,250).
            LightTurquoise = Color.FromArgb(Convert.ToByte(200), Convert.ToByte(250), Convert.ToByte(250));
            LightBlue = Color.FromArgb(Convert.ToByte(200), Convert.ToByte(200), Convert.ToByte(250));


            // The connection is opened before the columns are built and the query runs. It is
            // closed at the end through strArg.strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, Constantes.EnumBaseOpened.BaseGI);
            CreeColonnesTableauGeneriqueForTempCtrlTemps(strGridGenerFormArg);
            szQryBase = szRenvQryForTableauGeneriqueTempCtrlTemps(strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rdoLocArg, szQryBase, strGridGenerFormArg.strArg);
            // If the query returns no records, the grid keeps its columns but gets no rows, and
            // the close steps still run.
            if (rdoLocArg.RecordCount > 0)
            {
                rdoLocArg.MoveFirst();
                bFinBoucle = false;
                nIndiceDansGrille = 0;
                // Toggled once per added row, so rows 0, 1 and 2 get turquoise, blue and
                // turquoise.
                Boolean AlterColorChooser = false;
                // The loop runs until the recordset reaches EOF, with one row added per record.
                while (!(bFinBoucle == true))
                {
                    if (!(rdoLocArg.EOF))
                    {
                        // nIndiceDansGrille always points at the row just added, because the grid
                        // started empty and both advance together.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        if (AlterColorChooser == false)
                        {
                            colorToUse = LightTurquoise;
                        }
                        else
                        {
                            colorToUse = LightBlue;

                        }
                        AlterColorChooser = !AlterColorChooser;
                        strGridGenerFormArg.grdDataGrid.Rows[nIndiceDansGrille].DefaultCellStyle.BackColor = colorToUse;
                        // Cells are filled by column index, which must match the order set in
                        // CreeColonnesTableauGeneriqueForTempCtrlTemps.
                        strGridGenerFormArg.grdDataGrid[0, nIndiceDansGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rdoLocArg, "tcrCodeCollabo");
                        strGridGenerFormArg.grdDataGrid[1, nIndiceDansGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rdoLocArg, "tcrNomCollabo");
                        // The status text is read from the same current record, so it must be
                        // computed before MoveNext.
                        strGridGenerFormArg.grdDataGrid[2, nIndiceDansGrille].Value = szRenvDescriptifForTcr(strGridGenerFormArg, rdoLocArg);
                        strGridGenerFormArg.grdDataGrid[3, nIndiceDansGrille].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rdoLocArg, "tcrPathBaseCollabo");
                        // lNullZero turns a null archive value into 0, so the column shows "0"
                        // instead of being empty.
                        strGridGenerFormArg.grdDataGrid[4, nIndiceDansGrille].Value
                            = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rdoLocArg, "tcrCollaboArchive")));
                        // The recordset moves only after all five cells are filled, so every cell
                        // in a row comes from one record.
                        rdoLocArg.MoveNext();
                        nIndiceDansGrille = nIndiceDansGrille + 1;
                    }
                    else
                    {
                        bFinBoucle = true;
                    }

                }
            }

            // The recordset is closed before the connection it was opened on.
            rdoLocArg.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
        //==========================================================================================
    }
}
