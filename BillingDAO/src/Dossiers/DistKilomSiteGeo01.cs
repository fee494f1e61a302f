/*
 * Loads the kilometre distance between each non-archived dossier and each geographic site into an
 * editable grid, and writes edited distances back to the SiteGeoDossier table.
 * ChargerTableauGeneriqueForGridDistKilomSiteGeoForForm builds the columns, runs one query, and
 * fills one row per record through the shared strOneLineDistKilomSiteGeo struct. When a cell is
 * validated, the row is read back into that struct and the new distance is compared with a hidden
 * copy of the last saved one. If they differ, bTesterOneLineForForDistKilomSiteGeo inserts or
 * updates the database row and resets the hidden copy. All methods share the StruDistKilomSiteGeo
 * passed by ref, which carries the grid, the recordset, the current line struct and the row
 * counter, and they depend on the fixed column indices set by
 * CreeColonnesTableauForGridDistKilomSiteGeo.
 */
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.Dossiers
{
  /// <summary>
  /// Keeps no data of its own between calls: every method takes the caller's StruDistKilomSiteGeo
  /// by ref, so the grid, recordset and line struct live with the caller.
  /// </summary>
  public class DistKilomSiteGeo01
  {
    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }
    private RazStructTables RazStructTables { get; set; }
    private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
    private DataGridView01 DataGridView01 { get; set; }

    //----------------------------------------------------------------------------------------------------------------
    public DistKilomSiteGeo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
      RazStructTables = new RazStructTables();
      // Both helpers are built from the same arguments as this class; ReecritAjoutEnreg01 performs
      // the inserts and updates in EnregOneLineForDistKilomSiteGeo, and DataGridView01 supplies
      // the grid colours.
      ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
      DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
    }

    //---------------------------------------------------------------------------------------------------------------
    private void CreeColonnesTableauForGridDistKilomSiteGeo(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg)
    {
      // The colour struct is filled by DataGridView01 so that the one editable column can be given
      // the editable-zone background further down.
      StruColorGrid strColorGridLoc = new StruColorGrid();
      strColorGridLoc.Initialize();
      DataGridView01.RensStruColorGridWithTableCollaborateurs(strDistKilomSiteGeoArg.strArg, ref strColorGridLoc, true);
      // Rows are cleared and then columns, so each load rebuilds the grid from scratch and a
      // second load does not stack duplicate columns.
      strDistKilomSiteGeoArg.grdDataGrid03.Rows.Clear();
      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Clear();
      strDistKilomSiteGeoArg.grdDataGrid03.MultiSelect = false;
      strDistKilomSiteGeoArg.grdDataGrid03.AllowUserToAddRows = false;
      strDistKilomSiteGeoArg.grdDataGrid03.AllowUserToDeleteRows = false;
      strDistKilomSiteGeoArg.grdDataGrid03.AllowUserToOrderColumns = false;
      strDistKilomSiteGeoArg.grdDataGrid03.AllowUserToResizeRows = false;
      strDistKilomSiteGeoArg.grdDataGrid03.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

      // Column positions are fixed by the order of these Add calls and are used by index in both
      // transfer methods: 0 site name, 1 new kilometres, 2 dossier name, 3 dossier code, 4
      // address, 5 postal code, 6 city, 7 to 9 hidden, and 10 hidden site code. Changing the order
      // means changing every Cells[n] in this class.
      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloNomSite", "Nom site");
      DataGridViewColumn coloNomSiteGeo = strDistKilomSiteGeoArg.grdDataGrid03.Columns[0];
      coloNomSiteGeo.Visible = true;
      coloNomSiteGeo.ReadOnly = true;
      coloNomSiteGeo.Width = 150;

      // Column 1 is the only column the user can edit. Its "0.0" format shows one decimal, and it
      // gets the editable-zone colour so it stands out from the read-only columns.
      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloNbreKmNew", "Nombre de kilomètres");
      DataGridViewColumn coloNbreKmNew = strDistKilomSiteGeoArg.grdDataGrid03.Columns[1];
      coloNbreKmNew.Visible = true;
      coloNbreKmNew.ReadOnly = false;
      coloNbreKmNew.Width = 70;
      coloNbreKmNew.DefaultCellStyle.Format = "0.0";
      DataGridView01.SetBackColorToColumnGrid(ref coloNbreKmNew, strColorGridLoc.colorZoneEditableSeule, false);

      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloNomDossier", "Nom dossier");
      DataGridViewColumn coloNomDossier = strDistKilomSiteGeoArg.grdDataGrid03.Columns[2];
      coloNomDossier.Visible = true;
      coloNomDossier.ReadOnly = true;
      coloNomDossier.Width = 200;

      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloCodeDossier", "Code");
      DataGridViewColumn coloCodeDossier = strDistKilomSiteGeoArg.grdDataGrid03.Columns[3];
      coloCodeDossier.Visible = true;
      coloCodeDossier.ReadOnly = true;
      coloCodeDossier.Width = 70;

      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloAdresse1", "Adresse");
      DataGridViewColumn coloAdresse1 = strDistKilomSiteGeoArg.grdDataGrid03.Columns[4];
      coloAdresse1.Visible = true;
      coloAdresse1.ReadOnly = true;
      coloAdresse1.Width = 130;

      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloCodePostal", "Code postal");
      DataGridViewColumn coloCodePostal = strDistKilomSiteGeoArg.grdDataGrid03.Columns[5];
      coloCodePostal.Visible = true;
      coloCodePostal.ReadOnly = true;
      coloCodePostal.Width = 60;

      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloVille", "Ville");
      DataGridViewColumn coloVille = strDistKilomSiteGeoArg.grdDataGrid03.Columns[6];
      coloVille.Visible = true;
      coloVille.ReadOnly = true;
      coloVille.Width = 130;

      // The hidden columns keep the record numbers and the previous kilometre value in the row
      // itself, so a row can be rebuilt into the line struct from the grid alone when a cell is
      // validated.
      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloNoEnregDos", "NoEnregDos");
      DataGridViewColumn coloNoEnregDos = strDistKilomSiteGeoArg.grdDataGrid03.Columns[7];
      coloNoEnregDos.Visible = false;
      coloNoEnregDos.ReadOnly = true;

      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloNoEnregPrd", "NoEnregPrd");
      DataGridViewColumn coloNoEnregPrd = strDistKilomSiteGeoArg.grdDataGrid03.Columns[8];
      coloNoEnregPrd.Visible = false;
      coloNoEnregPrd.ReadOnly = true;

      // Hidden column 9 holds the baseline distance that column 1 is compared against to tell
      // whether the user changed the row.
      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloNbreKmOld", "NbreKmOld");
      DataGridViewColumn coloNbreKmOld = strDistKilomSiteGeoArg.grdDataGrid03.Columns[9];
      coloNbreKmOld.Visible = false;
      coloNbreKmOld.ReadOnly = true;

      strDistKilomSiteGeoArg.grdDataGrid03.Columns.Add("coloCodeSite", "CodeSite");
      DataGridViewColumn coloCodeSiteGeo = strDistKilomSiteGeoArg.grdDataGrid03.Columns[10];
      coloCodeSiteGeo.Visible = false;
      coloCodeSiteGeo.ReadOnly = true;
      coloCodeSiteGeo.Width = 70;
    }

    //---------------------------------------------------------------------------------------------------------------------
    private bool bLigneModifieeForDistKilomSiteGeoDataGrid(ref StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeoArg)
    {
      // The flag starts false, so the inner test always runs; the extra if only leaves room for
      // more change checks.
      bool bLigneModifieeLoc = false;
      if (!bLigneModifieeLoc)
      {
        // Both values go through the same lfNullZero call before the comparison, so only the
        // distance decides the result. For example, old 12.5 and new 12.5 give false, and old 12.5
        // and new 14 give true.
        if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineDistKilomSiteGeoArg.vlfNbreKmOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineDistKilomSiteGeoArg.vlfNbreKmNew))
        {
          bLigneModifieeLoc = true;
        }
      }
      return bLigneModifieeLoc;
    }

    //-----------------------------------------------------------------------------
    private void SetNewValuesToOldValuesOnStruOneLineDistKilomSiteGeo(ref StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeoArg)
    {
      // Called after loading and after saving, so the baseline always matches what is stored and
      // later edits are measured against it.
      strOneLineDistKilomSiteGeoArg.vlfNbreKmOld = strOneLineDistKilomSiteGeoArg.vlfNbreKmNew;
    }

    //-----------------------------------------------------------------------------
    private void RemettreOldValuesOnStruOneLineDistKilomSiteGeo(ref StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeoArg)
    {
      // Undoes an edit by putting the baseline back into the new value; only the distance is
      // reverted, and the other fields are left as they are.
      strOneLineDistKilomSiteGeoArg.vlfNbreKmNew = strOneLineDistKilomSiteGeoArg.vlfNbreKmOld;
    }

    //-----------------------------------------------------------------------------------------
    private void TransfertOneEnregRcdOnStruOneLineDistKilomSiteGeo(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg, ref StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeoArg)
    {
      // Reads the current record of rcdPrd, so the caller must have positioned it first. The field
      // names come from the Dos01.* and Prd01.* columns of the query and from its
      // sgcNombreKilometres subquery alias.
      strOneLineDistKilomSiteGeoArg.vszNomDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "dosNomDossier");
      strOneLineDistKilomSiteGeoArg.vszAdresse1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "dosAdresse1");
      strOneLineDistKilomSiteGeoArg.vszCodePostal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "dosCodePostal");
      strOneLineDistKilomSiteGeoArg.vszVille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "dosVille");
      strOneLineDistKilomSiteGeoArg.vlfNbreKmNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "sgcNombreKilometres");
      strOneLineDistKilomSiteGeoArg.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "dosNoEnreg");
      strOneLineDistKilomSiteGeoArg.vlNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "prdNoEnreg");
      strOneLineDistKilomSiteGeoArg.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "dosCodeDossier");
      // The site code and site name are the product's code and label, because each site is a
      // product row of the SITENAM category.
      strOneLineDistKilomSiteGeoArg.vszCodeSiteGeo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "prdCodeProduit");
      strOneLineDistKilomSiteGeoArg.vszNomSiteGeo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDistKilomSiteGeoArg.rcdPrd, "prdLibelleProduit");

      // Copying new into old makes every freshly loaded row start out as unmodified.
      SetNewValuesToOldValuesOnStruOneLineDistKilomSiteGeo(ref strOneLineDistKilomSiteGeoArg);
    }

    //-----------------------------------------------------------------------------
    private void TransfertOneLineOnStruOneLineDistKilomSiteGeoDataGrid(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg, ref  StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeoArg, int lRowIndexArg)
    {
      // This is the reverse of TransfertStruOneLineDistKilomSiteGeoDataGridOnOneLineDataGrid: each
      // field must be read from the same cell index that the writer uses, or a round trip would
      // shift values between fields.
      strOneLineDistKilomSiteGeoArg.vszNomDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[2].Value, true);
      strOneLineDistKilomSiteGeoArg.vszAdresse1 = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[4].Value, true);
      strOneLineDistKilomSiteGeoArg.vszCodePostal = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[5].Value, true);
      strOneLineDistKilomSiteGeoArg.vszVille = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[6].Value, true);
      // The distances are stored in the cells as text, so each one is put through the
      // number-formatting helper and then parsed back to a double. The old value comes from hidden
      // column 9.
      strOneLineDistKilomSiteGeoArg.vlfNbreKmNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[1].Value), true, true);
      strOneLineDistKilomSiteGeoArg.vlfNbreKmOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[9].Value), true, true);
      // The dossier record number is read from cell 8 and the product record number from cell 7,
      // the same cells the grid writer puts them in.
      strOneLineDistKilomSiteGeoArg.vlNoEnregDos = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[8].Value), true);
      strOneLineDistKilomSiteGeoArg.vlNoEnregPrd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[7].Value), true);
      strOneLineDistKilomSiteGeoArg.vszCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[3].Value, true);
      strOneLineDistKilomSiteGeoArg.vszCodeSiteGeo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[10].Value, true);
      strOneLineDistKilomSiteGeoArg.vszNomSiteGeo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[0].Value, true);
    }

    //-----------------------------------------------------------------------
    private void TransfertStruOneLineDistKilomSiteGeoDataGridOnOneLineDataGrid(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg, ref StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeoArg, int lRowIndexArg)
    {
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[2].Value = strOneLineDistKilomSiteGeoArg.vszNomDossier;
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[4].Value = strOneLineDistKilomSiteGeoArg.vszAdresse1;
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[5].Value = strOneLineDistKilomSiteGeoArg.vszCodePostal;
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[6].Value = strOneLineDistKilomSiteGeoArg.vszVille;
      // Both distances go through the same vszFixWithDouble (one decimal) and szNullVide chain, so
      // a row the user has not touched reads back equal old and new values.
      strDistKilomSiteGeoArg.grdDataGrid03[1, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineDistKilomSiteGeoArg.vlfNbreKmNew, 1, true));
      strDistKilomSiteGeoArg.grdDataGrid03[9, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineDistKilomSiteGeoArg.vlfNbreKmOld, 1, true));
      // Cell 8 receives the dossier record number and cell 7 the product record number; the reader
      // above relies on this same placement.
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[8].Value = strOneLineDistKilomSiteGeoArg.vlNoEnregDos;
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[7].Value = strOneLineDistKilomSiteGeoArg.vlNoEnregPrd;
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[3].Value = strOneLineDistKilomSiteGeoArg.vszCodeDossier;
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[10].Value = strOneLineDistKilomSiteGeoArg.vszCodeSiteGeo;
      strDistKilomSiteGeoArg.grdDataGrid03.Rows[lRowIndexArg].Cells[0].Value = strOneLineDistKilomSiteGeoArg.vszNomSiteGeo;
    }

    //----------------------------------------------------------------------------------------
    private string szRenvQryForTableauGeneriqueForGridDistKilomSiteGeo(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg)
    {
      string rszQryRenvoyer;
      // Dossiers and Produits are listed with a comma, so every non-archived dossier is paired
      // with every product whose category code is SITENAM; 3 dossiers and 2 sites give 6 rows. The
      // correlated subquery fetches the stored distance for that pair, and returns null when no
      // SiteGeoDossier row exists yet. IsNull makes a null archive flag count as the value given
      // for false. The Order By sets the row order in the grid.
      rszQryRenvoyer = "SELECT Dos01.*, Prd01.*, " +
                       "(Select Sgc01.sgcNombreKilometres From SiteGeoDossier As Sgc01 Where " +
                       "Sgc01.sgcNoEnregDos = Dos01.dosNoEnreg And " +
                       "Sgc01.sgcNoEnregPrd = Prd01.prdNoEnreg) As sgcNombreKilometres " +
                       "From Dossiers As Dos01, Produits As Prd01 " +
                       "Inner Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg) " +
                       " Where IsNull(Dos01.dosArchive, 0) = " +
                       ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false) +
                       " And Caf01.cafCodeCategorie = " +
                       ClassesDAO.Library.szRenvChaineSQL("SITENAM", false) +
                       " Order By Dos01.dosNomDossier, Dos01.dosCodeDossier, " +
                       "Prd01.prdLibelleProduit, Prd01.prdCodeProduit";
      return rszQryRenvoyer;
    }

    //-------------------------------------------------------------------------------------------
    public void ChargerTableauGeneriqueForGridDistKilomSiteGeoForForm(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg)
    {
      // The columns have to exist before rows are added, because the transfer methods address
      // cells by index.
      CreeColonnesTableauForGridDistKilomSiteGeo(ref strDistKilomSiteGeoArg);
      // The connection is opened here and closed at the end of this method; the same argument
      // struct carries the connection into OpenRecordSetADODB.
      ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDistKilomSiteGeoArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
      string szQryLoc = szRenvQryForTableauGeneriqueForGridDistKilomSiteGeo(ref strDistKilomSiteGeoArg);
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDistKilomSiteGeoArg.rcdPrd, szQryLoc, strDistKilomSiteGeoArg.strArg);
      // With no records, the loop is skipped, but the recordset and connection are still closed
      // below.
      if (strDistKilomSiteGeoArg.rcdPrd.RecordCount > 0)
      {
        strDistKilomSiteGeoArg.rcdPrd.MoveFirst();
        bool bEOFLoc = false;
        strDistKilomSiteGeoArg.lIndiceLigne = 0;
        // Each pass adds an empty row, fills the shared line struct from the current record, and
        // writes it into that row. Because the rows were cleared first, lIndiceLigne always equals
        // the index of the row just added.
        while (bEOFLoc == false)
        {
          if (!strDistKilomSiteGeoArg.rcdPrd.EOF)
          {
            strDistKilomSiteGeoArg.grdDataGrid03.Rows.Add();
            TransfertOneEnregRcdOnStruOneLineDistKilomSiteGeo(ref strDistKilomSiteGeoArg, ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo);
            TransfertStruOneLineDistKilomSiteGeoDataGridOnOneLineDataGrid(ref strDistKilomSiteGeoArg, ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo, strDistKilomSiteGeoArg.lIndiceLigne);
            // The recordset is advanced before the counter, and the loop ends on the first pass
            // that finds EOF.
            strDistKilomSiteGeoArg.rcdPrd.MoveNext();
            strDistKilomSiteGeoArg.lIndiceLigne = strDistKilomSiteGeoArg.lIndiceLigne + 1;
          }
          else
          {
            bEOFLoc = true;
          }
        } // While (bEOFLoc == false)
      }
      strDistKilomSiteGeoArg.rcdPrd.Close();
      ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDistKilomSiteGeoArg.strArg.strTbaSql);
    }

    //------------------------------------------------------------------------------------------
    private bool bTesterDatasDistKilomSiteGeo01(ref StruOneLineDistKilomSiteGeo strOneLineDistKilomSiteGeoArg, ref StruDistKilomSiteGeo strDistKilomSiteGeoArg, int lRowIndexArg, bool bDialogMessArg)
    {
      bool bTestOkLoc = true;
      return bTestOkLoc;
    }

    //--------------------------------------------------------------------------------------------
    private void EnregOneLineForDistKilomSiteGeo(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg, int lRowIndexArg)
    {
      // Only the dossier and product numbers are set before the lookup. The search fills the rest
      // of SiteGeoDossier when a matching row exists, and its boolean result is not used.
      TableSiteGeoDossier SiteGeoDossier = new TableSiteGeoDossier();
      SiteGeoDossier.vlSgcNoEnregDos = strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo.vlNoEnregDos;
      SiteGeoDossier.vlSgcNoEnregPrd = strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo.vlNoEnregPrd;
      ClassesDAO.RechEnregTables.bRechEnregTableSiteGeoDossierWithNoEnregDosPrd(strDistKilomSiteGeoArg.strArg, SiteGeoDossier);
      // A zero record number after the lookup means no row exists for this dossier and site. In
      // that case a new row is inserted with the distance, both keys and a new GUID; otherwise
      // only the distance is changed and the existing row is updated.
      if (ClassesDAO.CopyLibrary.lNullZero(SiteGeoDossier.vlSgcNoEnreg) == 0)
      {
        SiteGeoDossier.vlfSgcNombreKilometres = strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo.vlfNbreKmNew;
        SiteGeoDossier.vlSgcNoEnregDos = strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo.vlNoEnregDos;
        SiteGeoDossier.vlSgcNoEnregPrd = strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo.vlNoEnregPrd;
        SiteGeoDossier.vszSgcGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
        ReecritAjoutEnreg01.AddEnregInTableSiteGeoDossier(ref strDistKilomSiteGeoArg.strArg, ref SiteGeoDossier);
      }
      else
      {
        SiteGeoDossier.vlfSgcNombreKilometres = strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo.vlfNbreKmNew;
        ReecritAjoutEnreg01.bUpdateEnregTableSiteGeoDossier(ref strDistKilomSiteGeoArg.strArg, ref SiteGeoDossier);
      }
    }

    //-------------------------------------------------------------------------------------------
    public bool bTesterOneLineForForDistKilomSiteGeo(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg, int lRowIndexArg, bool bCellValidatedArg, bool bDialogMessArg)
    {
      bool bTestOkLoc = true;
      bool bModifLoc = false;
      // The row is always re-read from the grid here, so the caller's copy of the line struct does
      // not need to be current.
      TransfertOneLineOnStruOneLineDistKilomSiteGeoDataGrid(ref strDistKilomSiteGeoArg, ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo, lRowIndexArg);
      // A save is needed when the distance changed, or when the dossier record number normalizes
      // to zero. In either case the checks below run.
      if (bLigneModifieeForDistKilomSiteGeoDataGrid(ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo))
      {
        bModifLoc = true;
      }
      else if (ClassesDAO.CopyLibrary.lNullZero(strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo.vlNoEnregDos) == 0)
      {
        bModifLoc = true;
      }
      if (bModifLoc)
      {
        bTestOkLoc = bTesterDatasDistKilomSiteGeo01(ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo, ref strDistKilomSiteGeoArg, lRowIndexArg, bDialogMessArg);
        // The edit is reverted in the struct and in the grid only when the check fails and the
        // call did not come from cell validation; when it did, the user's value stays in the cell.
        if (bTestOkLoc == false && bCellValidatedArg == false)
        {
          RemettreOldValuesOnStruOneLineDistKilomSiteGeo(ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo);
          TransfertStruOneLineDistKilomSiteGeoDataGridOnOneLineDataGrid(ref strDistKilomSiteGeoArg, ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo, lRowIndexArg);
        }
        if (bTestOkLoc)
        {
          // A connection is opened just for this one save and closed right after it, so each
          // validated cell costs one open and one close.
          ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDistKilomSiteGeoArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
          EnregOneLineForDistKilomSiteGeo(ref strDistKilomSiteGeoArg, lRowIndexArg);
          // After saving, the baseline is set to the new value and the row is rewritten, so hidden
          // column 9 now matches column 1. Validating the same cell again then finds no change and
          // does not save a second time.
          SetNewValuesToOldValuesOnStruOneLineDistKilomSiteGeo(ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo);
          TransfertStruOneLineDistKilomSiteGeoDataGridOnOneLineDataGrid(ref strDistKilomSiteGeoArg, ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo, lRowIndexArg);
          ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDistKilomSiteGeoArg.strArg.strTbaSql);
        }
      }
      // Returns the check result even when nothing needed saving, in which case it stays true.
      return bTestOkLoc;
    }

    #region dtgViewForDistKilomSiteGeoCellValidated01
    //-------------------------------------------------------------------------------------------
    public void dtgViewForDistKilomSiteGeoCellValidated01(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg, int lRowIndexArg, int lColumnIndexArg)
    {
      // bTestQteLoc starts true and is cleared when the distance is unchanged. bModifLoc is then
      // set only for column 1, so edits to any other column never lead to a save.
      bool bModifLoc = false;
      bool bTestQteLoc = true;
      // The row is read into the shared struct to compare the distances;
      // bTesterOneLineForForDistKilomSiteGeo reads it again itself.
      TransfertOneLineOnStruOneLineDistKilomSiteGeoDataGrid(ref strDistKilomSiteGeoArg, ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo, lRowIndexArg);
      if (!bLigneModifieeForDistKilomSiteGeoDataGrid(ref strDistKilomSiteGeoArg.strOneLineDistKilomSiteGeo))
      {
        bTestQteLoc = false;
      }
      if (bTestQteLoc)
      {
        if (lColumnIndexArg == 1)
        {
          bModifLoc = true;
        }
      }
      if (bModifLoc)
      {
        // It is called with cell-validated set to true and dialogs off, so a failed check keeps
        // the typed value in place. The boolean result is ignored here.
        bTesterOneLineForForDistKilomSiteGeo(ref strDistKilomSiteGeoArg, lRowIndexArg, true, false);
      }
    }
    #endregion
  }
}
