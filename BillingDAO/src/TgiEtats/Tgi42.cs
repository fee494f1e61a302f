/*
 * Loads production lines that match the report's filters into the temporary table TempEnCours,
 * then fills in each row's client account and entity label. The public entry
 * LancerRemplitTableTempEnCoursWithStruTbaTbq builds a StruTempsDuSite from the caller's arguments
 * and filters, opens the database and hands that structure by ref to RemplitTableTempEnCours.
 * RemplitTableTempEnCours clears earlier rows and gets its SELECT from
 * szRenvQryForRptEnCoursOnTcs, which takes its Production conditions from
 * szRenvQryForTableProductionForRptEnCours. It then calls AddOneEnregOnTempEnCours once for each
 * source row and finishes with the set-based update in RensFieldTcsNoCompte. All of these methods
 * share state through that one structure: the source recordset, the destination recordset, the row
 * counter and the current production values.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic;

namespace BillingDAO.TgiEtats
{
  //------------------------------------------------------------------------
  //      En cours
  //      Une entreprise cliente
  //      Critères classiques au sens mission (comparatif et signataire mission)
  //      Toutes les rubriques de production
  //      Sélection des rubriques de production (facultatif)
  //------------------------------------------------------------------------
  public class Tgi42
  {
    /// <summary>
    /// Used only to show progress text in the main window's status line.
    /// </summary>
    private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
    /// <summary>
    /// Gives access to the database library, the filter-to-SQL builders and the temp-table helpers
    /// that every method here relies on.
    /// </summary>
    private ClassesDAO ClassesDAO { get; set; }
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

    #region ==========>>>> CONSTRUCTEUR <<<<=======================================================
    /// <summary>
    /// Stores the two dependencies as given, without checking them, and builds a
    /// RenvQrySelectCtrl01 from the same pair.
    /// </summary>
    public Tgi42(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      this.ArgumentsDAO = myArgumentsDAO;
      this.ClassesDAO = myClassesDAO;
      this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
    }
    #endregion ==================================================================================

    #region =====================> MISE A JOUR DES CHAMPS <NoCompte> EN FONCTION DE LA <CODEAPP> <===============
    /// <summary>
    /// Runs after all rows have been inserted and the destination recordset is closed. It first
    /// asks ElementsFacturation01 to fill the client account column, then sets tcsLibelleEntite
    /// from Dossiers with one UPDATE.
    /// </summary>
    private void RensFieldTcsNoCompte(ref StruTempsDuSite strTempsDuSiteArg)
    {
      StruCompteClient strCompteClient01 = new StruCompteClient();
      strCompteClient01.Initialize();

      ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour des libellés");

      // These names tell the shared account routine which TempEnCours columns hold the post,
      // application, account, entity and dossier values. They must match the columns written in
      // AddOneEnregOnTempEnCours.
      strCompteClient01.szTableNameCcc = "TempEnCours";
      strCompteClient01.szFieldNoPosteCcc = "tcsNoPoste";
      strCompteClient01.szFieldCodeApplicationCcc = "tcsCodeApplication";
      strCompteClient01.szFieldCompteClientCcc = "tcsNoCompteDossier";
      strCompteClient01.szFieldCodeEntiteCcc = "tcsCodeEntite";
      strCompteClient01.szFieldCodeDossierCcc = "tcsCodeDossier";
      strCompteClient01.vszCodeEntiteCcc = "";
      strCompteClient01.vszCodeApplicationCcc = strTempsDuSiteArg.vszCodeApplicationForTcs;
      ClassesDAO.ElementsFacturation01.RenseignerCompteClientWithCodeEntite(ref strTempsDuSiteArg.strArg, ref strCompteClient01);
      string vszRequete;
      // The returned text is pasted straight after the From clause and followed by " And (...)",
      // so it has to begin with the Where keyword and at least one condition for the statement to
      // be valid.
      string szWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEnCours(strTempsDuSiteArg.strArg, "TempEnCours", strTempsDuSiteArg.vszCodeApplicationForTcs);
      // UPDATE ... FROM with a comma join is SQL Server syntax, which matches the ADO SQL Server
      // execution call below.
      vszRequete = "UPDATE TempEnCours ";
      vszRequete += "Set TempEnCours.tcsLibelleEntite = Dossiers.dosNomDossier ";
      vszRequete += " From TempEnCours, Dossiers ";
      vszRequete += szWhereTemp + Strings.Space(1);
      vszRequete += " And (TempEnCours.tcsCodeEntite = Dossiers.dosCodeDossier)";
      // Both exception flags are set to No, so the call is asked neither to show a dialog nor to
      // end the program.
      ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszRequete, strTempsDuSiteArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
    }
    #endregion =================================================================================

    #region ==========>>>> AJOUTE UN ENREG DANS LA TABLE TEMP <TempEnCours> <=================
    /// <summary>
    /// Precondition: the destination recordset is open and the source recordset sits on a valid row
    /// whose values have already been copied into strPro. RemplitTableTempEnCours sets up both
    /// before each call.
    /// </summary>
    private void AddOneEnregOnTempEnCours(ref StruTempsDuSite strTempsDuSiteArg)
    {
      // The category is read once here because it is used twice: it is stored in
      // tcsProCodeCategorie and it decides whether hours are written.
      string szCategorieProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie");
      // Incremented before the insert. Because the caller resets the counter to 0, the first row
      // of a run gets tcsNoEnreg 1, the second gets 2, and so on.
      strTempsDuSiteArg.lNoEnregTcs += 1;
      // Renvoyer la raison sociale du dossier en fonction de la civilité du dossier !!!
      strTempsDuSiteArg.szRaisonSocialeDossier = ClassesDAO.DossiersCoala01.szRenvRaisonSocialeDossierWithRecordSetADODB(ref strTempsDuSiteArg.rcdTempsADO, ref strTempsDuSiteArg.strCiviliteDossier);

      // Starts a new pending row. None of the field values set below are stored until
      // UpdateAfterAddNewRecordSetRcdDest runs at the end.
      ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTcs, strTempsDuSiteArg.strArg);
      // tcsNoPoste and tcsCodeApplication are the columns RensFieldTcsNoCompte uses to find this
      // run's rows.
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeApplication", strTempsDuSiteArg.vszCodeApplicationForTcs);
      ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsNoEnreg", strTempsDuSiteArg.lNoEnregTcs);
      // The source column names (grp*, dos*, mic*, mis*, prd*, col*) come from the select list in
      // szRenvQryForRptEnCoursOnTcs. Renaming or dropping one there breaks these copies.
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeEntite", strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeGroupeFacturation", strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsLibelleGroupeFacturation", strTempsDuSiteArg.rcdTempsADO, "grpLibelle");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeDossier", strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsLibelleDossier", strTempsDuSiteArg.rcdTempsADO, "dosNomDossier");
      // ---- Raison sociale en fonction de la civilite du dossier ----
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsRaisonSocialeDossier", strTempsDuSiteArg.szRaisonSocialeDossier);
      // -----------------------------------------------------------------------------------------------------
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeMission", strTempsDuSiteArg.rcdTempsADO, "micCodeMission");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsLibelleMission", strTempsDuSiteArg.rcdTempsADO, "micLibelleMission");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeMillesime", strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeProduit", strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsLibelleProduit", strTempsDuSiteArg.rcdTempsADO, "prdLibelleProduit");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsCodeCollabo", strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo");
      ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsNomCollabo", strTempsDuSiteArg.rcdTempsADO, "colNomCollabo");
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProCodeCategorie", szCategorieProduction);
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProLibelleLibre", strTempsDuSiteArg.strPro.vszProLibelle);
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProLieu", strTempsDuSiteArg.strPro.vszProLieu);
      ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProNombre", strTempsDuSiteArg.strPro.vlfProNombre);
      // Only category "TP" also copies the quantity into tcsProNombreHeures; for every other
      // category that column is not written here.
      if (szCategorieProduction == "TP")
      {
        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProNombreHeures", strTempsDuSiteArg.strPro.vlfProNombre);
      }
      ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProDate", strTempsDuSiteArg.strPro.vProDate);
      // Unit prices are worked out as total divided by quantity, so a total of 300 for a quantity
      // of 4 stores 75. A zero quantity is handled by vlfRenvDivision2Numbers, not here.
      ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProPrixUnitaireRevient", ClassesDAO.Library.vlfRenvDivision2Numbers(strTempsDuSiteArg.strPro.vlfProPrixRevientTotal, strTempsDuSiteArg.strPro.vlfProNombre, true));
      ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProPrixUnitaireVente", ClassesDAO.Library.vlfRenvDivision2Numbers(strTempsDuSiteArg.strPro.vlfProPrixVenteTotal, strTempsDuSiteArg.strPro.vlfProNombre, true));
      ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProMontantTotalRevient", strTempsDuSiteArg.strPro.vlfProPrixRevientTotal);
      ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProMontantTotalVente", strTempsDuSiteArg.strPro.vlfProPrixVenteTotal);
      ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProMontantTvaFM", strTempsDuSiteArg.strPro.vlfProMontantTVA_FM);
      ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProNoEnregLfa", strTempsDuSiteArg.strPro.vlProNoEnregLfa);
      ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProLigneFacturee", strTempsDuSiteArg.strPro.viProLigneFacturee);
      ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProLigneNonFacturable", strTempsDuSiteArg.strPro.viProLigneNonFacturable);
      ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProRepriseAN", strTempsDuSiteArg.strPro.viProRepriseAN);
      ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProForfaitFD", strTempsDuSiteArg.strPro.viProForfaitFD);
      ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProNonRevalorisable", strTempsDuSiteArg.strPro.viProNonRevalorisable);
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProEtatEnCours", strTempsDuSiteArg.strPro.vszProEtatEnCours);
      ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTcs.rcdDest, "tcsProLibelleLibre", strTempsDuSiteArg.strPro.vszProLibelle);
      // Commits the pending row built since AddNewRecordSetRcdDest.
      ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTcs, strTempsDuSiteArg.strArg);
    }
    #endregion =================================================================================

    #region ==========>>>> RENVOYER LA CHAINE 'WHERE' POUR LA TABLE 'PRODUCTION' <POUR DATE EN COURS> <=======
    /// <summary>
    /// Returns only condition text, without the Where keyword. The result is empty when neither a
    /// category selection nor a production criterion is set. The aliases Caf01 and Prd01 must match
    /// the joins in szRenvQryForRptEnCoursOnTcs.
    /// </summary>
    private string szRenvQryForTableProductionForRptEnCours(ref StruTempsDuSite strTempsDuSiteArg)
    {
      string szQrySqlWhere, sqlCateg;
      string szQryWhere = "";
      // The returned value is placed directly after "In ", so it has to be a complete
      // parenthesized list.
      sqlCateg = ClassesDAO.ElementsFacturation01.szQryWhereInLstSelProdCat(ref strTempsDuSiteArg.strFiltrePrcp01.strSelProdCat, true);
      if (Strings.Len(sqlCateg) > 0)
      {
        // Called before each non-empty fragment to join it to whatever condition text already
        // exists.
        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
        szQryWhere = szQryWhere + "Caf01.cafCodeCategorie In " + sqlCateg;
      }
      // Production criteria use the Production table plus the Caf01 and Prd01 aliases.
      szQrySqlWhere = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptForDatasProduction(ref strTempsDuSiteArg.strFiltrePrcp01, "Production", "Caf01", "Prd01", true);
      if (Strings.Len(szQrySqlWhere) > 0)
      {
        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
        szQryWhere = szQryWhere + szQrySqlWhere;
      }
      return szQryWhere;
    }
    #endregion =================================================================================

    #region ==========>>>> RENVOYER LA CHAINE 'WHERE' POUR LA TABLE 'TempEnCours' <=======
    /// <summary>
    /// Despite its name, this returns the whole SELECT statement. Left joins keep a production row
    /// even when its mission, collaborator, category or product is missing, leaving those columns
    /// null.
    /// </summary>
    private string szRenvQryForRptEnCoursOnTcs(ref StruTempsDuSite strTempsDuSiteArg)
    {
      string szQrySelect;
      string szQryWhere, szQrySqlWhere, vsql, txsql;
      string msql, sqlProd;
      szQrySelect = "Select Distinct Production.*, Dossiers.dosCodeDossier, ";
      szQrySelect += "Dossiers.dosNomDossier, Dossiers.dosRaisonSociale, ";
      szQrySelect += "Doq01.doqEstPersonnePhysiqueDossier, Doq01.doqCiviliteRoleDossier, ";
      szQrySelect += "Missions.grpCodeEntite, Missions.grpCodeGroupe, Missions.grpLibelle, ";
      szQrySelect += "Missions.micCodeMission, Missions.micLibelleMission, ";
      szQrySelect += "Missions.misCodeMillesime, Caf01.cafCodeCategorie, ";
      szQrySelect += "Prd01.prdCodeProduit, Prd01.prdLibelleProduit, Col01.colNomCollabo, Col01.colCodeCollabo ";
      szQrySelect += "From Production ";
      // viewMissions03, aliased Missions, supplies the grp, mic and mis columns that
      // AddOneEnregOnTempEnCours copies.
      szQrySelect += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Production.proNoEnregMis) ";
      szQrySelect += "Left Join Dossiers On (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
      szQrySelect += "Left Join DossierSuppl On (Dossiers.dosNoEnreg = DossierSuppl.dopNoEnregDos) ";
      szQrySelect += "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Production.proNoEnregCol) ";
      szQrySelect += "Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Production.proNoEnregCaf) ";
      szQrySelect += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Production.proNoEnregPrd) ";
      // Ajout le 17/04/2009 dans la version 10.80
      szQrySelect += "Left Join Collaborateurs As Col02 On ";
      szQrySelect += "(Col02.colNoEnreg = DossierSuppl.dopNoEnregColExpertComptableSignataire) ";
      szQrySelect += "Left Join DossierZonesLibres On ";
      szQrySelect += "(Dossiers.dosNoEnreg = DossierZonesLibres.dozNoEnregDos) ";
      // ----
      szQrySelect += "Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dossiers.dosNoEnreg) ";
      // Dossier conditions become the starting Where text; Production, mission, free-zone,
      // production-criteria and signatory fragments are then added in that order.
      szQryWhere = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier(ref strTempsDuSiteArg.strFiltrePrcp01, "Dossiers");
      vsql = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossierZonesLibres(ref strTempsDuSiteArg.strFiltrePrcp01, "DossierZonesLibres");
      // Ajout le 17/04/2009 dans la version 10.80
      txsql = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptCriteresProduction(ref strTempsDuSiteArg.strFiltrePrcp01, "Missions", "Prd01", "Col01", true, true, true, true, true, true, true);
      // ---
      szQrySqlWhere = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptExpertComptableSignataire(ref strTempsDuSiteArg.strFiltrePrcp01, "Col02", "colCodeCollabo");
      // Every flag passed to the mission builder is false, while the production-criteria call
      // above passes true for each of its flags.
      msql = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions(ref strTempsDuSiteArg.strFiltrePrcp01, "Missions", false, false, false, false, false, false, false, false);
      sqlProd = szRenvQryForTableProductionForRptEnCours(ref strTempsDuSiteArg);
      // Each fragment is added only if non-empty, so any mix of filters can be unset.
      if (Strings.Len(sqlProd) > 0)
      {
        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
        szQryWhere += sqlProd;
      }
      if (Strings.Len(msql) > 0)
      {
        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
        szQryWhere += msql;
      }
      if (Strings.Len(vsql) > 0)
      {
        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
        szQryWhere += vsql;
      }
      if (Strings.Len(txsql) > 0)
      {
        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
        szQryWhere += txsql;
      }
      if (Strings.Len(szQrySqlWhere) > 0)
      {
        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
        szQryWhere += szQrySqlWhere;
      }
      // The Where keyword is added only when some condition exists. With no filters the query
      // returns every production row, and with only a dossier filter it becomes "... Where "
      // followed by that dossier condition.
      if (Strings.Len(szQryWhere) > 0)
      {
        szQrySelect = szQrySelect + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
      }
      return szQrySelect;
    }
    #endregion =================================================================================

    #region ==========>>>> REMPLIT LA TABLE TEMP <TempEnCours &  AVEC LA FRM  <========
    /// <summary>
    /// The order matters: clear, build query, open source, prepare destination, copy rows, close
    /// both, then run the set-based update on the rows just added.
    /// </summary>
    private void RemplitTableTempEnCours(ref StruTempsDuSite strTempsDuSiteArg)
    {
      // Deletes rows from an earlier run for the same application code, so a rerun does not stack
      // duplicates.
      ClassesDAO.SupprTablesTemp01.SupprTempEnCours(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTcs);
      string szQuery = szRenvQryForRptEnCoursOnTcs(ref strTempsDuSiteArg);

      // Opens the filtered source, then prepares the destination recordset that
      // AddNewRecordSetRcdDest writes into.
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szQuery, strTempsDuSiteArg.strArg);
      ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTcs, strTempsDuSiteArg.strArg);
      // With an empty result the loop is skipped, but the recordsets are still closed and
      // RensFieldTcsNoCompte still runs.
      if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
      {
        strTempsDuSiteArg.rcdTempsADO.MoveFirst();
        bool Quit = false;
        // Resets the counter so tcsNoEnreg starts at 1 for this run.
        strTempsDuSiteArg.lNoEnregTcs = 0;
        while (!Quit)
        {
          if (!strTempsDuSiteArg.rcdTempsADO.EOF)
          {
            // Fills strPro from the current row before AddOneEnregOnTempEnCours reads the Pro*
            // values from it.
            ClassesDAO.RensStructTables.RensStruTableProduction(strTempsDuSiteArg.rcdTempsADO, strTempsDuSiteArg.strPro);
            AddOneEnregOnTempEnCours(ref strTempsDuSiteArg);
            strTempsDuSiteArg.rcdTempsADO.MoveNext();
          }
          else
          {
            Quit = true;
          }
        }
      }
      // Both recordsets are closed before the UPDATE, so the update runs only after every row has
      // been added.
      strTempsDuSiteArg.rcdTempsADO.Close();
      ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTcs, strTempsDuSiteArg.strArg);
      RensFieldTcsNoCompte(ref strTempsDuSiteArg);
    }
    #endregion =================================================================================

    #region ==========>>>> ENTRE UN GROUPE, UN DOSSIER COMPTABLE, UNE DATE ET UNE PERIODE <==
    /// <summary>
    /// Public entry point. It turns the caller's arguments and filters into a fresh
    /// StruTempsDuSite, opens the GI database, fills TempEnCours and closes the connection; the
    /// caller's structure is not written to.
    /// </summary>
    public void LancerRemplitTableTempEnCoursWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
    {
      StruTempsDuSite strTempsDuSiteArg = new StruTempsDuSite(this.ArgumentsDAO, this.ClassesDAO);
      strTempsDuSiteArg.Initialize();
      // Sets the shared arguments, including the SQL connection data used by every later call,
      // before anything touches the database.
      strTempsDuSiteArg.SetCodeAppliEleFactAndStruArg(strTbaTbqArg.strArg);
      strTempsDuSiteArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
      strTempsDuSiteArg.SetCodePaysAndDecimalesForMonnaie();
      // The database opens after the filters are copied and before any query is built or run.
      ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
      // ## 16/02/2016 - GI83729
      strTempsDuSiteArg.vszCodeApplicationForTcs = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
      // Renvoyer la civilité du dossier en PP pour la raison sociale du dossier !!!
      strTempsDuSiteArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);
      // Prepares the status line that the progress messages here and in RensFieldTcsNoCompte write
      // to.
      ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

      ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
      RemplitTableTempEnCours(ref strTempsDuSiteArg);
      // Closes the connection opened above after the table has been filled and updated.
      ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
    }
    #endregion =========================================================================================

  }
}
