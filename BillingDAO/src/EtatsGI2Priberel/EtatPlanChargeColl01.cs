/*
 * Fills a generic grid with collaborators for charge-plan reports, writes the ticked ones to a
 * temporary table and starts the report. It also opens the filter dialog and then the grid dialog.
 * ChargerTableauPlanChargeForForm picks one of several queries based on the user's rights and the
 * collaborator or team filter. Each query goes through ChargerTableauPlanChargeWithQry, which
 * rebuilds the five columns and adds one row per record.
 * LancerEditerExporterPlanDeChargesOrGraphique then calls
 * RemplirTempCollaboForPlanChargeCollWithDataGrid, which reads checkbox column 3 or 4 depending on
 * the report name. All of these share state through the StruGridGenerForm passed by ref: the grid,
 * the row counter lIndiceLigne, the flag bListeCreee and the temp-row count lNoEnregTco.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;

namespace BillingDAO.EtatsGI2Priberel
{
/// <summary>
/// Holds the argument and library objects given at construction and passes them on to the two
/// plan-charge forms it opens.
/// </summary>
public class EtatPlanChargeColl01
{
private ArgumentsDAO ArgumentsDAO { get; set; }
/// <summary>
/// Supplies every database, string and rights helper used below, plus the report launcher and the
/// progress-label helpers.
/// </summary>
private ClassesDAO ClassesDAO { get; set; }
private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

public EtatPlanChargeColl01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
    ArgumentsDAO = myArgumentsDAO;
    ClassesDAO = myClassesDAO;
    RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
}

//cree entete tableau  pour suivi priberel ===================
private void CreeColonnesTableauGeneriqueForPlanCharge(ref StruGridGenerForm strGridGenerFormArg)
{
    DataGridViewCheckBoxColumn myChkBoxColumn = new DataGridViewCheckBoxColumn();
    // Rows are cleared before columns, so each call rebuilds the grid from nothing. Column
    // positions 0 to 4 set below are the fixed indexes used when filling rows and when reading
    // checkboxes.
    strGridGenerFormArg.grdDataGrid.Rows.Clear();
    strGridGenerFormArg.grdDataGrid.Columns.Clear();
    strGridGenerFormArg.grdDataGrid.MultiSelect = true;
    strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
    strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
    strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
    strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
    strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    // Column 0 holds the raw collaborator code, which
    // RemplirTempCollaboForPlanChargeCollWithDataGrid reads back as the key written to the temp
    // table.
    strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollabo", "Code coll.");
    strGridGenerFormArg.grdDataGrid.Columns[0].Visible = true;
    strGridGenerFormArg.grdDataGrid.Columns[0].ReadOnly = true;
    strGridGenerFormArg.grdDataGrid.Columns[0].Width = 80;

    strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollabo", "Nom collaborateur");
    strGridGenerFormArg.grdDataGrid.Columns[1].Visible = true;
    strGridGenerFormArg.grdDataGrid.Columns[1].ReadOnly = true;
    strGridGenerFormArg.grdDataGrid.Columns[1].Width = 120;

    strGridGenerFormArg.grdDataGrid.Columns.Add("coloQualification", "Qualification");
    strGridGenerFormArg.grdDataGrid.Columns[2].Visible = true;
    strGridGenerFormArg.grdDataGrid.Columns[2].ReadOnly = true;
    strGridGenerFormArg.grdDataGrid.Columns[2].Width = 120;

    // Column 3 is the checkbox read for the monthly detailed, monthly synthetic and synthetic
    // reports. It is editable, unlike the three text columns.
    myChkBoxColumn = new DataGridViewCheckBoxColumn();
    myChkBoxColumn.HeaderText = "Consultation des plans de charge";
    myChkBoxColumn.Name = "coloChkPlanCharge";
    strGridGenerFormArg.grdDataGrid.Columns.Add(myChkBoxColumn);
    strGridGenerFormArg.grdDataGrid.Columns[3].Visible = true;
    strGridGenerFormArg.grdDataGrid.Columns[3].ReadOnly = false;
    strGridGenerFormArg.grdDataGrid.Columns[3].Width = 150;
    // The header cell of this checkbox column gets its own context menu, separate from the
    // grid-wide menu set at the end.
    strGridGenerFormArg.grdDataGrid.Columns[3].HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxFacturer;
    // Column 4 is the checkbox read only for the graphic report.
    myChkBoxColumn = new DataGridViewCheckBoxColumn();
    myChkBoxColumn.HeaderText = "Consultation des graphiques";
    myChkBoxColumn.Name = "coloChkGraphiques";
    strGridGenerFormArg.grdDataGrid.Columns.Add(myChkBoxColumn);
    strGridGenerFormArg.grdDataGrid.Columns[4].Visible = true;
    strGridGenerFormArg.grdDataGrid.Columns[4].ReadOnly = false;
    strGridGenerFormArg.grdDataGrid.Columns[4].Width = 150;
    strGridGenerFormArg.grdDataGrid.Columns[4].HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxNePasFacturer;
    // The grid-wide context menu is attached after all columns exist, so it covers the whole grid
    // rather than one header.
    strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
}

//Sélectionner les collaborateurs dans un tableau suivi priberel
private void ChargerTableauPlanChargeWithQry(ref StruGridGenerForm strGridGenerFormArg, string szQryArg)
{
    Recordset rcdplanChargeCollSql = new Recordset();
    // Rebuilding the columns here also wipes rows from any earlier query. The caller only runs a
    // later query when earlier ones added no rows, so lIndiceLigne is still 0 and stays aligned
    // with the newly added rows.
    CreeColonnesTableauGeneriqueForPlanCharge(ref strGridGenerFormArg);
    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
    // The sort is appended to the caller's text, so szQryArg must end in a WHERE clause or a join
    // and must not carry its own ORDER BY.
    var szQrySelection = szQryArg + " Order By Col01.colNomCollabo, Col01.colCodeCollabo";
    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdplanChargeCollSql, szQrySelection, strGridGenerFormArg.strArg);
    // With no records the loop is skipped, but the recordset and connection are still closed
    // below.
    if (rcdplanChargeCollSql.RecordCount > 0) {
        rcdplanChargeCollSql.MoveFirst();
        var loopTo = false;
        // The loop ends only when EOF is reached. Each pass adds one row, fills it at index
        // lIndiceLigne and then advances both the recordset and the index.
        while (loopTo == false) {
            if ((rcdplanChargeCollSql.EOF == false)) {
                strGridGenerFormArg.grdDataGrid.Rows.Add();
                // Product label and product code are joined by the library's two-string helper,
                // with nulls turned into empty strings first. This text goes into the
                // Qualification column.
                string szProduit = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdplanChargeCollSql, "prdLibelleProduit")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdplanChargeCollSql, "prdCodeProduit")));
                // Column 1 shows the name joined with the code by the same helper, while column 0
                // keeps the code alone.
                string szResponsable = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdplanChargeCollSql, "colNomCollabo")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdplanChargeCollSql, "colCodeCollabo")));
                strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdplanChargeCollSql, "colCodeCollabo");
                strGridGenerFormArg.grdDataGrid[1, strGridGenerFormArg.lIndiceLigne].Value = szResponsable;
                strGridGenerFormArg.grdDataGrid[2, strGridGenerFormArg.lIndiceLigne].Value = szProduit;
                // Both checkboxes start unticked, so nothing is selected for a report until the
                // user ticks rows.
                strGridGenerFormArg.grdDataGrid[3, strGridGenerFormArg.lIndiceLigne].Value = false;
                strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.lIndiceLigne].Value = false;
                rcdplanChargeCollSql.MoveNext();
                strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;
            }
            else {
                loopTo = true;
            }
        }
    }
    rcdplanChargeCollSql.Close();
    // The connection opened at the start is closed after the recordset, on both the empty and the
    // filled path.
    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
}

//debut quey pour planning
private string szRenvQryDebForTableauGeneriquePlanCharge(ref StruGridGenerForm strGridGenerFormArg)
{
    // DISTINCT stops a collaborator who belongs to several teams from appearing twice when a
    // caller adds the EquipeCollabo join. The left join keeps collaborators with no product, whose
    // product fields then come back null.
    var szQry = string.Concat("SELECT Distinct Col01.colCodeCollabo, Col01.colNomCollabo, ", " Prd01.prdLibelleProduit, Prd01.prdCodeProduit ");
    szQry = szQry + " FROM Collaborateurs As Col01 ";
    szQry = szQry + " Left Join Produits As Prd01 On (Col01.colNoEnregPrd = Prd01.prdNoEnreg) ";
    return szQry;
}

//Sélectionner les collaborateurs dans un tableau suivi priberel
public void ChargerTableauPlanChargeForForm(ref StruGridGenerForm strGridGenerFormArg)
{
    // The flag and row counter are reset so that the branches below can tell whether any query has
    // already produced rows.
    string szWhereCollabo = "";
    strGridGenerFormArg.strGrdPlanChargeColl.bListeCreee = false;
    strGridGenerFormArg.lIndiceLigne = 0;
    var szQry = "";

    //droits spécifique pour un responsable
    if ((ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi) != 2 || ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur) == "") && (ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo) != 2 || ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe)))
    {

        //Si colalbo est responsable d'équipe et ne pas superUtilisateur, les droits sont limité à ces collaborateurs
        if (ClassesDAO.CoalaIni02.bDroitsResponsableEquipe(strGridGenerFormArg.strArg, strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false) && (ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(strGridGenerFormArg.strArg, false, false) == false) && (ClassesDAO.CoalaIni02.bDroitAdministrateurBudgetsUtilisateur(strGridGenerFormArg.strArg, false) == false))
        {

            //Les collaborateurs d'équipes du collabo de connexion responsable, sans les collabos bloqués
            szQry = szRenvQryDebForTableauGeneriquePlanCharge(ref strGridGenerFormArg);
            // Joins each collaborator to their team memberships, then keeps only teams in which
            // the logged-in user has the role Responsable.
            szQry = szQry + " Inner Join EquipeCollabo As Eqc01 On (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) ";
            // IsNull maps a null blocked flag to 0 before comparing it with the integer form of
            // false.
            szQry = szQry + " WHERE IsNull(Col01.colEstBloque, 0) = ";
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szQry = szQry + " AND Eqc01.eqcNoEnregEqu In (Select Eqc02.eqcNoEnregEqu FROM EquipeCollabo As Eqc02 ";
            szQry = szQry + " Inner Join Collaborateurs As Col02 On (Col02.colNoEnreg = Eqc02.eqcNoEnregCol) ";
            szQry = szQry + " WHERE Col02.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
            szQry = szQry + " AND Eqc02.eqcRole = " + ClassesDAO.Library.szRenvChaineSQL("Responsable", false);
            szQry = szQry + ")";
            ChargerTableauPlanChargeWithQry(ref strGridGenerFormArg, szQry);
            // If the manager's teams yield no rows, the flag stays false and the later branches
            // still run.
            if (strGridGenerFormArg.lIndiceLigne > 0)
            {
                strGridGenerFormArg.strGrdPlanChargeColl.bListeCreee = true;
            }
        }
    }

    //Choix par les Equipes
    if (strGridGenerFormArg.strGrdPlanChargeColl.bListeCreee == false && ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo) == 2 && ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) == false)
    {
        szQry = szRenvQryDebForTableauGeneriquePlanCharge(ref strGridGenerFormArg);
        szQry = szQry + " WHERE IsNull(Col01.colEstBloque, 0) = ";
        szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
        szQry = szQry + " AND Col01.colNoEnreg In (Select Eqc02.eqcNoEnregCol From EquipeCollabo As Eqc02";
        szQry = szQry + " Inner Join Equipe As Equ01 On (Equ01.equNoEnreg = Eqc02.eqcNoEnregEqu) ";
        szQry = szQry + " WHERE Equ01.equNoEnreg = ";
        szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe, false);
        szQry = szQry + ")";
        ChargerTableauPlanChargeWithQry(ref strGridGenerFormArg, szQry);
        // The flag is set even when the team returns no rows, so the two fallbacks below are
        // skipped and the grid can stay empty.
        strGridGenerFormArg.strGrdPlanChargeColl.bListeCreee = true;
    }

    //Toutes les personnes sélectionnées
    if (strGridGenerFormArg.strGrdPlanChargeColl.bListeCreee == false)
    {
        // Super users and budget administrators start with every unblocked collaborator.
        if (ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(strGridGenerFormArg.strArg, false, false) || ClassesDAO.CoalaIni02.bDroitAdministrateurBudgetsUtilisateur(strGridGenerFormArg.strArg, false))
        {
            szWhereCollabo = " WHERE IsNull(Col01.colEstBloque, 0) = ";
            szWhereCollabo = szWhereCollabo + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
        }
        // A single-collaborator filter replaces any earlier where clause, including the
        // unrestricted one for administrators.
        if ((ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi) == 2) && (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur) != ""))
        {
            szWhereCollabo = " WHERE Col01.colCodeCollabo = ";
            szWhereCollabo = szWhereCollabo + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
        }
        // When neither rule applied, the where clause is still empty. For example, an ordinary
        // user with no filter then sees only their own code.
        if (Strings.Len(szWhereCollabo) == 0)
        {
            szWhereCollabo = " WHERE Col01.colCodeCollabo = ";
            szWhereCollabo = szWhereCollabo + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
        }
        szQry = szRenvQryDebForTableauGeneriquePlanCharge(ref strGridGenerFormArg) + szWhereCollabo;
        ChargerTableauPlanChargeWithQry(ref strGridGenerFormArg, szQry);
        // Zero rows leaves the flag false, which triggers the last fallback.
        if (strGridGenerFormArg.lIndiceLigne > 0)
        {
            strGridGenerFormArg.strGrdPlanChargeColl.bListeCreee = true;
        }
    }

    //Au minimum Le collabo de connexion
    if (strGridGenerFormArg.strGrdPlanChargeColl.bListeCreee == false)
    {
        // This last fallback always queries the logged-in user's own code.
        szWhereCollabo = " WHERE Col01.colCodeCollabo = ";
        szWhereCollabo = szWhereCollabo + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);
        szQry = szRenvQryDebForTableauGeneriquePlanCharge(ref strGridGenerFormArg) + szWhereCollabo;
        ChargerTableauPlanChargeWithQry(ref strGridGenerFormArg, szQry);
    }
}

//maj table tempo renseigner pour un planning
private void RemplirTempCollaboForPlanChargeCollWithDataGrid(ref StruGridGenerForm strGridGenerFormArg)
{
    // The counter doubles as the temp-table row number and the selection count. The caller treats
    // 0 as "nothing ticked".
    strGridGenerFormArg.strGrdPlanChargeColl.lNoEnregTco = 0;
    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
    // Temp rows are deleted for the same application code written to tcoCodeApplication below,
    // before the destination recordset is opened and rows are added.
    ClassesDAO.SupprTablesTemp01.SupprTempCollabo(strGridGenerFormArg.strArg, "PLAN_CHARGE_COLL");
    ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco, strGridGenerFormArg.strArg);
    string szCodeCollabo;
    bool bSelectCollabo;
    {
        int withBlock = 0;
        // Every grid row is visited, including unticked ones, so the progress label below changes
        // on each row.
        while (withBlock <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1)
        {
            strGridGenerFormArg.vlNoEnregLigne = withBlock;
            // The collaborator code always comes from column 0, whichever report is chosen.
            szCodeCollabo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[0].Value);
            bSelectCollabo = false;
            // The report name picks the checkbox column. The three plan-charge tables read column
            // 3 and the graphic reads column 4. Any other name, or a null name turned into an
            // empty string, leaves every row unselected and writes nothing.
            switch (strGridGenerFormArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL ?? "")
            {
                case "PlanDeChargesMensuelDetaille":
                case "PlanDeChargesMensuelSynthetique":
                    {
                        bSelectCollabo = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[3, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        break;
                    }
                case "PlanDeChargesSynthetique":
                    {
                        bSelectCollabo = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[3, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        break;
                    }
                case "PlanDeChargesGraphique":
                    {
                        bSelectCollabo = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[4, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        break;
                    }
            }

            if (bSelectCollabo == true)
            {
                // Record numbers run from 1 in grid order. With rows 0 and 2 ticked, they get
                // tcoNoEnreg 1 and 2, and lNoEnregTco ends at 2.
                strGridGenerFormArg.strGrdPlanChargeColl.lNoEnregTco = strGridGenerFormArg.strGrdPlanChargeColl.lNoEnregTco + 1;
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco, strGridGenerFormArg.strArg);
                // The user id is stored in tcoNoPoste alongside the application code, which ties
                // each row to the user and to this feature.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco.rcdDest, "tcoNoPoste", strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco.rcdDest, "tcoCodeApplication", "PLAN_CHARGE_COLL");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco.rcdDest, "tcoNoEnreg", strGridGenerFormArg.strGrdPlanChargeColl.lNoEnregTco);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco.rcdDest, "tcoCodeCollabo", szCodeCollabo);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco, strGridGenerFormArg.strArg);
            }
            ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + szCodeCollabo);
            withBlock += 1;
        }
    }
    // The destination recordset is closed before the connection, after the last row has been
    // updated.
    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strGrdPlanChargeColl.strRcdDestTco, strGridGenerFormArg.strArg);
    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
}

//Pour editer ou exporter les  etats
public void LancerEditerExporterPlanDeChargesOrGraphique(ref StruGridGenerForm strGridGenerFormArg)
{
    string szSujet;
    // The progress label state is saved here and restored at the end, on both the error path and
    // the report path.
    ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
    RemplirTempCollaboForPlanChargeCollWithDataGrid(ref strGridGenerFormArg);
    // With no ticked collaborator for the chosen report, a message is shown and no report data is
    // computed.
    if (strGridGenerFormArg.strGrdPlanChargeColl.lNoEnregTco == 0)
    {
        {
            szSujet = "Sélectionner au moins un collaborateur";
            ClassesDAO.CopyLibrary.DialogMess(true, szSujet, "Gestion Cabinet Experts");
        }
    }
    else
    {
        // Passes the report name, output choice and RDLC flag from the filter structure, so the
        // report produced matches the column that RemplirTempCollaboForPlanChargeCollWithDataGrid
        // read.
        ClassesDAO.EtatPriberel02.LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTag(strGridGenerFormArg.strArg, ref strGridGenerFormArg.strFiltrePrcp01, true, strGridGenerFormArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL, strGridGenerFormArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL, strGridGenerFormArg.strFiltrePrcp01.strRemplirTba.bOpenEtatWithRDLC);
    }
    // The label is set and then immediately restored to its saved state by the next call.
    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Calcul des données en cours");
    ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
    return;
}

//pour ouvrir la form filtre
public void LancerOpenFormForPlanChargesCollabo(StruArg strArgArg)
{
    FrmPlanChargeColl02 frmFilterFormPlanCharge = new FrmPlanChargeColl02(ArgumentsDAO, ClassesDAO);
    AppliFiltrePrcp01 strAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
    // The grid dialog opens only if the filter dialog was validated. Cancelling ends the method
    // with nothing shown.
    frmFilterFormPlanCharge.ShowDialog();
    if (frmFilterFormPlanCharge.gbValiderFrm)
    {
        FrmPlanChargeColl01 frmDlgGridPlanCharge = new FrmPlanChargeColl01(ArgumentsDAO, ClassesDAO);
        // Each of the four filter values is read through a separate GetStruFiltrePrcp01 call on
        // the shared ArgumentsDAO filter structure, passed by ref.
        frmDlgGridPlanCharge.gviGrpCollaborateurChoisiVpdFrm = strAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.viGrpCollaborateurChoisi;
        frmDlgGridPlanCharge.gvszCodeCollaborateurVpdFrm = strAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.vszCodeCollaborateur;
        frmDlgGridPlanCharge.gviGrpEquipeCollaboVpdFrm = strAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.viGrpEquipeCollabo;
        frmDlgGridPlanCharge.gvlNoEnreqEquipeVpdFrm = strAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.vlNoEnreqEquipe;
        frmDlgGridPlanCharge.gvDateDebutFrm = frmFilterFormPlanCharge.gvDateDebutResFrm;
        // The end date is derived from the validated start date by the library's month helper,
        // called with arguments 1 and 12. All three entry points use this same derivation.
        frmDlgGridPlanCharge.gvDateFinFrm = ClassesDAO.CopyLibrary.vAddMonthDate(frmFilterFormPlanCharge.gvDateDebutResFrm, 1, 12);
        frmDlgGridPlanCharge.ShowDialog();
    }
}

//pour ouvrir la form filtre a partir StruMissionBudget
public void LancerOpenFormForPlanChargesCollaboWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg)
    {
    FrmPlanChargeColl02 frmFilterFormPlanCharge = new FrmPlanChargeColl02(ArgumentsDAO, ClassesDAO);
    // The filter dialog is preset with the mission budget's year before it is shown.
    frmFilterFormPlanCharge.gvlYearForVpdDateDebutFrm = strMissionBudgetArg.vlYearPriberel;
    frmFilterFormPlanCharge.ShowDialog();
    if (frmFilterFormPlanCharge.gbValiderFrm)
    {
        FrmPlanChargeColl01 frmDlgGridPlanCharge = new FrmPlanChargeColl01(ArgumentsDAO, ClassesDAO);
        // All four collaborator and team presets are cleared, so the grid form gets no preselected
        // collaborator or team from this entry point.
        frmDlgGridPlanCharge.gviGrpCollaborateurChoisiVpdFrm = null;
        frmDlgGridPlanCharge.gvszCodeCollaborateurVpdFrm = null;
        frmDlgGridPlanCharge.gviGrpEquipeCollaboVpdFrm = null;
        frmDlgGridPlanCharge.gvlNoEnreqEquipeVpdFrm = null;
        frmDlgGridPlanCharge.gvDateDebutFrm = frmFilterFormPlanCharge.gvDateDebutResFrm;
        frmDlgGridPlanCharge.gvDateFinFrm = ClassesDAO.CopyLibrary.vAddMonthDate(frmFilterFormPlanCharge.gvDateDebutResFrm, 1, 12);
        frmDlgGridPlanCharge.ShowDialog();
    }
}

//pour ouvrir la form filtre a partir StruPlannCollPriberel
public void LancerOpenFormForPlanChargesCollaboWithStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg, bool bAllCollabosArg)
{
    FrmPlanChargeColl02 frmFilterFormPlanCharge = new FrmPlanChargeColl02(ArgumentsDAO, ClassesDAO);
    frmFilterFormPlanCharge.gvlYearForVpdDateDebutFrm = strPlannCollPriberelArg.vlYearBua;
    frmFilterFormPlanCharge.ShowDialog();
    if (frmFilterFormPlanCharge.gbValiderFrm)
    {
        FrmPlanChargeColl01 frmDlgGridPlanCharge = new FrmPlanChargeColl01(ArgumentsDAO, ClassesDAO);
        frmDlgGridPlanCharge.gviGrpCollaborateurChoisiVpdFrm = null;
        frmDlgGridPlanCharge.gvszCodeCollaborateurVpdFrm = null;
        frmDlgGridPlanCharge.gviGrpEquipeCollaboVpdFrm = null;
        frmDlgGridPlanCharge.gvlNoEnreqEquipeVpdFrm = null;
        // Presets apply only for a node that is neither the main node nor an all-collaborators
        // request. Otherwise all four stay null.
        if (strGestionPlannMultiCollArg.bNoeudPrincip == false && bAllCollabosArg == false)
        {
            if (strGestionPlannMultiCollArg.bEstEquipe)
            {
                // Group value 2 with a team record matches the test for the team branch in
                // ChargerTableauPlanChargeForForm.
                frmDlgGridPlanCharge.gviGrpEquipeCollaboVpdFrm = 2;
                frmDlgGridPlanCharge.gvlNoEnreqEquipeVpdFrm = strGestionPlannMultiCollArg.strEqu.vlEquNoEnreg;
            }
            // This check is not exclusive with the team check, so a node flagged as both sets the
            // team and the collaborator presets.
            if (strGestionPlannMultiCollArg.bEstCollab)
            {
                frmDlgGridPlanCharge.gviGrpCollaborateurChoisiVpdFrm = 2;
                frmDlgGridPlanCharge.gvszCodeCollaborateurVpdFrm = strGestionPlannMultiCollArg.strCol.vszColCodeCollabo;
            }
        }
        frmDlgGridPlanCharge.gvDateDebutFrm = frmFilterFormPlanCharge.gvDateDebutResFrm;
        frmDlgGridPlanCharge.gvDateFinFrm = ClassesDAO.CopyLibrary.vAddMonthDate(frmFilterFormPlanCharge.gvDateDebutResFrm, 1, 12);
        frmDlgGridPlanCharge.ShowDialog();
    }
}
}
}
