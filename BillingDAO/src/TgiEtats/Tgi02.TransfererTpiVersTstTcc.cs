/*
 * Copies the rows of the TempPortefClient query into a tst destination recordset and builds
 * comparison rows in TempCompCA, then computes per-grouping percentage variations.
 * TransfererTpiVersTst copies each tpi row and places its invoiced amount in one month column.
 * TransfererTpiVersTcc first creates one TempCompCA row per responsable/group pair through
 * CreerEnregInTcc, then adds each entity's amounts into those rows with SQL UPDATEs, then fills
 * the cumulative columns. RensTccPourcVarPerRegrp must run after the cumulative columns are
 * filled, because it sums them per grouping level. All steps share the struct passed by ref: its
 * JeuCmaOrig recordset is reopened by each step, and its lNoEnregTpi counter keeps growing across
 * steps.
 */
using System;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
  public partial class Tgi02
  {
    public Tgi02()
    {
    }

    /// <summary>
    /// Reads the source query into JeuCmaOrig and writes one tst row per source row. The
    /// destination is opened before the empty check, so with no source rows it is still opened and
    /// closed and gets no rows. lNoEnregTpi is not reset here, so tstNoEnreg continues from
    /// whatever value the struct already holds. For example, if it is 5 on entry, three source rows
    /// get 6, 7 and 8.
    /// </summary>
    private void TransfererTpiVersTst(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
    {
      string vszSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strPortefClientArg.strArg, BillingDAO.ConstantsTypes.EnumValueFieldTpiAfficher.WithoutValue);
      // The WithoutValue option is passed to the query builder, so the set of tpi rows depends on
      // that option and on strArg.
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, vszSql, strPortefClientArg.strArg);
      ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);
      if (strPortefClientArg.JeuCmaOrig.RecordCount > 0)
      {
        strPortefClientArg.JeuCmaOrig.MoveFirst();
        bool vbDone = false;
        while (!vbDone)
        {
          if (!strPortefClientArg.JeuCmaOrig.EOF)
          {
            // The counter is raised before the row is added, so its new value is the one stored in
            // tstNoEnreg and the one shown by AffCpteurRemplirTpi.
            strPortefClientArg.lNoEnregTpi = strPortefClientArg.lNoEnregTpi + 1;
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoPoste", strPortefClientArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstNoEnreg", strPortefClientArg.lNoEnregTpi);
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeDossier", strPortefClientArg.JeuCmaOrig, "tpiCodeDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstLibelleDossier", strPortefClientArg.JeuCmaOrig, "tpiLibelleDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeExpertSignataire", strPortefClientArg.JeuCmaOrig, "tpiCodeExpertSignataire");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeResponsableDossier", strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstLibelleExpertSignataire", strPortefClientArg.JeuCmaOrig, "tpiLibelleExpertSignataire");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstLibelleResponsableDossier", strPortefClientArg.JeuCmaOrig, "tpiLibelleResponsableDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeEntite", strPortefClientArg.JeuCmaOrig, "tpiCodeEntite");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstLibelleEntite", strPortefClientArg.JeuCmaOrig, "tpiLibelleEntite");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstCodeGroupe", strPortefClientArg.JeuCmaOrig, "tpiCodeGroupe");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstLibelleGroupe", strPortefClientArg.JeuCmaOrig, "tpiLibelleGroupe");
            // The current and previous period bounds come from the struct, not from the source
            // row, so every tst row written in one call carries the same four dates.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstDateDebut", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstDateFin", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstPerPcdteDateDebut", strPortefClientArg.vPerPcdteDateDeb);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstPerPcdteDateFin", strPortefClientArg.vPerPcdteDateFin);
            // strNameMois is passed by ref to this call and then to iRenvNoMoisPourTsd below, so
            // it must be filled here before the month number is resolved.
            ClassesDAO.Tgi05.RensTempSvTempsEntGrpNameMois(ref strPortefClientArg.strRcdDestTst.rcdDest, ref strPortefClientArg.strNameMois);
            // The month number from tpiNoMois, passed through lNullZero, is mapped to a column
            // index. Case 0 sends the amount to the previous-period total, and cases 1 to 12 send
            // it to one month column. Any other result writes no time column, and the row is still
            // saved. For example, a result of 3 puts tpiMontantFacture into tstTempsMars only.
            switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strPortefClientArg.strNameMois, ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiNoMois"))))
            {
              case 0:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsTotalPerPcdte", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 1:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsJanvier", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 2:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsFevrier", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 3:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsMars", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 4:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsAvril", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 5:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsMai", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 6:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsJuin", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 7:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsJuillet", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 8:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsAout", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 9:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsSeptembre", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 10:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsOctobre", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 11:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsNovembre", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
              case 12:
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTst.rcdDest, "tstTempsDecembre", strPortefClientArg.JeuCmaOrig, "tpiMontantFacture");
                break;
            }
            // The new row is saved only after all fields are set. The cursor then advances, and
            // the loop ends when EOF is reached.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);
            ClassesDAO.Tgi04.AffCpteurRemplirTpi(ref strPortefClientArg);
            strPortefClientArg.JeuCmaOrig.MoveNext();
          }
          else
            vbDone = true;
        }
      }
      // Both recordsets are closed on every path, including when the source was empty.
      strPortefClientArg.JeuCmaOrig.Close();
      ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTst, strPortefClientArg.strArg);
    }

    /// <summary>
    /// Creates one TempCompCA row for each distinct pair of grouping zone and responsable in
    /// TempPortefClient. The amount and label columns are left for RensFieldsTccWithTpi to fill.
    /// That method matches its UPDATEs on these same two columns, so this must run first.
    /// </summary>
    private void CreerEnregInTcc(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
    {
      string vszSql = "Select tpiIdentificationZoneRegroupement, tpiCodeResponsableDossier" + " From TempPortefClient";
      // The Group By is appended after the WHERE clause, so grouping applies only to the tpi rows
      // the clause keeps.
      string vszSql1 = vszSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", BillingDAO.ConstantsTypes.EnumValueFieldTpiAfficher.WithoutValue);
      string vszSql2 = vszSql1;
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, vszSql2 + " Group By tpiIdentificationZoneRegroupement, tpiCodeResponsableDossier", strPortefClientArg.strArg);
      ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPortefClientArg.strRcdDestTcc, strPortefClientArg.strArg);
      if (strPortefClientArg.JeuCmaOrig.RecordCount > 0)
      {
        strPortefClientArg.JeuCmaOrig.MoveFirst();
        bool vbDone = false;
        while (!vbDone)
        {
          if (!strPortefClientArg.JeuCmaOrig.EOF)
          {
            // This step uses the same counter as the tst copy, so tccNoEnreg values continue from
            // the numbers that step already used.
            strPortefClientArg.lNoEnregTpi = strPortefClientArg.lNoEnregTpi + 1;
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTcc, strPortefClientArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccNoPoste", strPortefClientArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccNoEnreg", strPortefClientArg.lNoEnregTpi);
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccCodeResponsableDossier", strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier");
            // tccCodeGroupe takes the grouping zone, not tpiCodeGroupe. RensFieldsTccWithTpi
            // matches on the same zone value when it updates these rows.
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccCodeGroupe", strPortefClientArg.JeuCmaOrig, "tpiIdentificationZoneRegroupement");
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccDateDebut", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccDateFin", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccPerPcdteDateDebut", strPortefClientArg.vPerPcdteDateDeb);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTcc.rcdDest, "tccPerPcdteDateFin", strPortefClientArg.vPerPcdteDateFin);
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTcc, strPortefClientArg.strArg);
            ClassesDAO.Tgi04.AffCpteurRemplirTpi(ref strPortefClientArg);
            strPortefClientArg.JeuCmaOrig.MoveNext();
          }
          else
            vbDone = true;
        }
      }
      strPortefClientArg.JeuCmaOrig.Close();
      ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTcc, strPortefClientArg.strArg);
    }

    /// <summary>
    /// For one entity, adds each of its tpi amounts into the TempCompCA row with the same
    /// responsable and grouping zone. It then stamps the entity code and label on every row in
    /// scope. lNoEntiteArg equal to 1 selects the Ent1 columns, and any other value selects the
    /// Ent2 columns. One UPDATE statement is run per source row.
    /// </summary>
    private void RensFieldsTccWithTpi(
      ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg,
      string vszCodeEntiteArg,
      int lNoEntiteArg)
    {
      string vszSql1 = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPortefClient(strPortefClientArg.strArg, BillingDAO.ConstantsTypes.EnumValueFieldTpiAfficher.WithoutValue);
      // The entity filter is appended with "And", so it relies on the built query already ending
      // in a WHERE clause.
      string vszSql2 = vszSql1 + Strings.Space(1) + "And" + Strings.Space(1) + "tpiCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeEntiteArg, false);
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, vszSql2, strPortefClientArg.strArg);
      // These hold the last code and label read for each entity slot. If the entity has no rows,
      // they stay null and are written as such in the final UPDATE.
      string vszValueField1 = (string)null;
      string vszValueField2 = (string)null;
      string vszValueField3 = (string)null;
      string vszValueField4 = (string)null;
      if (strPortefClientArg.JeuCmaOrig.RecordCount > 0)
      {
        strPortefClientArg.JeuCmaOrig.MoveFirst();
        bool vbDone = false;
        while (!vbDone)
        {
          if (!strPortefClientArg.JeuCmaOrig.EOF)
          {
            // The counter is raised here only for progress display. No row is inserted in this
            // method.
            strPortefClientArg.lNoEnregTpi = strPortefClientArg.lNoEnregTpi + 1;
            // The label assignments come first. szRenvChaineSQL is given true where another
            // assignment follows in the statement and false at the last value of the statement.
            string vszSql3 = "Update TempCompCA Set " + "tccLibelleResponsableDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleResponsableDossier"), true) + "tccLibelleGroupe = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiIdentificationZoneRegroupement"), true);
            if (lNoEntiteArg == 1)
            {
              vszValueField1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeEntite");
              vszValueField3 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleEntite");
              // A tpiPeriodePrecedente of zero (null is read through lNullZero) marks a
              // current-period amount, and any other value marks a previous-period amount.
              if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiPeriodePrecedente")) == 0)
              {
                // IsNull on both sides lets the first addition start from 0 instead of a null
                // column. For example, null plus 100 stores 100, and a later 50 for the same pair
                // makes it 150. The amount text uses the currency decimal count.
                vszSql3 = vszSql3 + "tccMontantFactureEnt1 = IsNull(tccMontantFactureEnt1, 0) + IsNull(" + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantFacture"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + ", 0)";
              }
              else
              {
                // Each tpi row sets exactly one amount column, either the current or the
                // previous-period one. If several rows match the same tcc row, their amounts are
                // added together.
                string vszSqlPrec = vszSql3;
                vszSql3 = vszSqlPrec + "tccMontantFactureEnt1PerPcdte = IsNull(tccMontantFactureEnt1PerPcdte, 0) + IsNull(" + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantFacture"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + ", 0)";
              }
            }
            else
            {
              // This branch gets every entity numbered 2 or higher, so their amounts all go into
              // the Ent2 columns.
              vszValueField2 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeEntite");
              vszValueField4 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiLibelleEntite");
              if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiPeriodePrecedente")) == 0)
              {
                vszSql3 = vszSql3 + "tccMontantFactureEnt2 = IsNull(tccMontantFactureEnt2, 0) + IsNull(" + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantFacture"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + ", 0)";
              }
              else
              {
                string vszSqlPrec = vszSql3;
                vszSql3 = vszSqlPrec + "tccMontantFactureEnt2PerPcdte = IsNull(tccMontantFactureEnt2PerPcdte, 0) + IsNull(" + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiMontantFacture"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + ", 0)";
              }
            }
            // The UPDATE keeps the TempCompCA scope from szRenvQryWhereTempCompCA and adds the two
            // matching conditions below.
            string vszSql4 = vszSql3 + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA") + Strings.Space(1) + "And" + Strings.Space(1);
            // A null responsable is matched with Is Null, because an equality test against NULL
            // matches no row in SQL.
            string vszSql5 = ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier") ? vszSql4 + "tccCodeResponsableDossier Is Null" : vszSql4 + "tccCodeResponsableDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiCodeResponsableDossier"), false);
            string vszSql6 = vszSql5 + Strings.Space(1) + "And" + Strings.Space(1);
            // The grouping zone is matched the same way, null or not, against tccCodeGroupe, which
            // CreerEnregInTcc filled from this column.
            string vszSql7 = ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, "tpiIdentificationZoneRegroupement") ? vszSql6 + "tccCodeGroupe Is Null" : vszSql6 + "tccCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tpiIdentificationZoneRegroupement"), false);
            // The options passed ask that errors not be shown in a dialog and not end the program.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSql7, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.Tgi04.AffCpteurRemplirTpi(ref strPortefClientArg);
            strPortefClientArg.JeuCmaOrig.MoveNext();
          }
          else
            vbDone = true;
        }
      }
      // The entity code and label are written after the loop in a single UPDATE over all
      // TempCompCA rows in scope, including pairs that had no row for this entity.
      strPortefClientArg.JeuCmaOrig.Close();
      string vszSql8 = "Update TempCompCA Set ";
      if (lNoEntiteArg == 1)
      {
        // The code takes true and the label false, so in this statement the code is the one
        // followed by another assignment.
        string vszSqlPrec = vszSql8 + "tccCodeEntite1 = " + ClassesDAO.Library.szRenvChaineSQL(vszValueField1, true);
        vszSql8 = vszSqlPrec + "tccLibelleEntite1 = " + ClassesDAO.Library.szRenvChaineSQL(vszValueField3, false);
      }
      else
      {
        string vszSqlPrec = vszSql8 + "tccCodeEntite2 = " + ClassesDAO.Library.szRenvChaineSQL(vszValueField2, true);
        vszSql8 = vszSqlPrec + "tccLibelleEntite2 = " + ClassesDAO.Library.szRenvChaineSQL(vszValueField4, false);
      }
      string vszSql9 = vszSql8 + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA");
      ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSql9, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
    }

    /// <summary>
    /// Fills TempCompCA from TempPortefClient in three stages. It creates the rows, adds each
    /// entity's amounts, then computes totals. The totals must come last, because they read the
    /// Ent1 and Ent2 columns the entity loop fills.
    /// </summary>
    private void TransfererTpiVersTcc(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
    {
      // A separate recordset is used for the entity list, because RensFieldsTccWithTpi reopens and
      // closes JeuCmaOrig for each entity.
      ADODB.Recordset Jeu = new ADODB.Recordset();
      CreerEnregInTcc(ref strPortefClientArg);
      // Entities are numbered in the order this Distinct query returns them. The first is entity
      // 1. The second and any later ones all write to the Ent2 columns, so a later entity's
      // amounts add to an earlier one's there and its code and label replace them.
      string vszSql1 = "Select Distinct tpiCodeEntite From TempPortefClient";
      string vszSql2 = vszSql1 + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strPortefClientArg.strArg, "TempPortefClient", BillingDAO.ConstantsTypes.EnumValueFieldTpiAfficher.WithoutValue);
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(Jeu, vszSql2, strPortefClientArg.strArg);
      if (Jeu.RecordCount > 0)
      {
        Jeu.MoveFirst();
        int lNoEntite = 0;
        bool vbDone = false;
        while (!vbDone)
        {
          if (!Jeu.EOF)
          {
            // The entity number starts at 1 for the first distinct code, which then uses the Ent1
            // columns.
            lNoEntite++;
            RensFieldsTccWithTpi(ref strPortefClientArg, ClassesDAO.LibraryBdd.vszNullValueDbADODB(Jeu, "tpiCodeEntite"), lNoEntite);
            Jeu.MoveNext();
          }
          else
            vbDone = true;
        }
      }
      Jeu.Close();
      string vszSql3 = "Update TempCompCA Set tccMontantFactureCumul = ";
      // The current total is the sum of both entity columns, with null read as 0. For example,
      // Ent1 = 300 and Ent2 null give 300.
      string vszSqlCumul = vszSql3 + "IsNull(tccMontantFactureEnt1, 0) + IsNull(tccMontantFactureEnt2, 0)" + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA");
      ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSqlCumul, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
      string vszSql4 = "Update TempCompCA Set tccMontantFactureCumulPerPcdte = ";
      // The previous-period total is computed the same way from the PerPcdte columns. Both updates
      // cover every row in the TempCompCA scope.
      string vszSqlCumulPerPcdte = vszSql4 + "IsNull(tccMontantFactureEnt1PerPcdte, 0) + IsNull(tccMontantFactureEnt2PerPcdte, 0)" + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA");
      ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSqlCumulPerPcdte, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
    }

    /// <summary>
    /// Builds the query that sums the two cumulative columns of TempCompCA at one grouping level.
    /// With lNbreRuptArg at 0 there is no field list and no Group By, so the query returns a single
    /// grand-total row. Above 0, the Tgi04 field list is placed in both the select list and the
    /// Group By, so there is one row per group.
    /// </summary>
    private string szRenvQryRegrptTcc(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg, ref int lNbreRuptArg)
    {
      string vszSql1 = "Select ";
      if (lNbreRuptArg > 0)
        vszSql1 = vszSql1 + ClassesDAO.Tgi04.szRenvListeFieldsRegrpTpi(ref strPortefClientArg, ref lNbreRuptArg) + ", ";
      return vszSql1 + "sum(tccMontantFactureCumul) as somFacture" + ", sum(tccMontantFactureCumulPerPcdte) as somFacturePerPcdte" + " From TempCompCA" + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strPortefClientArg.strArg, "TempCompCA") + (lNbreRuptArg > 0 ? " Group By " + ClassesDAO.Tgi04.szRenvListeFieldsRegrpTpi(ref strPortefClientArg, ref lNbreRuptArg) : "");
    }

    /// <summary>
    /// For each group returned at this level, writes a variation percentage into column
    /// tccPourcVarPerRegrp followed by the level number. The value is computed as
    /// dbo.lfGIRenv100Pourcent() times ((current - previous) / previous), using the group's sums.
    /// For example, a current sum of 1200 and a previous sum of 1000 give 0.2 times that function's
    /// result. The WHERE clause from szRenvWhereRuptSousTotalTpi sets which rows get this value.
    /// </summary>
    private void TotaliserSousTotauxTcc(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg, ref int lNbreRuptArg)
    {
      string vszSql = this.szRenvQryRegrptTcc(ref strPortefClientArg, ref lNbreRuptArg);
      ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPortefClientArg.JeuCmaOrig, vszSql, strPortefClientArg.strArg);
      if (strPortefClientArg.JeuCmaOrig.RecordCount > 0)
      {
        strPortefClientArg.JeuCmaOrig.MoveFirst();
        bool vbDone = false;
        while (!vbDone)
        {
          if (!strPortefClientArg.JeuCmaOrig.EOF)
          {
            double? lfFactureArg = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somFacture"));
            double? lfFacturePerPcdteArg = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "somFacturePerPcdte"));
            // Groups with a previous-period sum of zero are skipped, so no division by zero is
            // built into the SQL. Their percentage column is left unchanged.
            if (lfFacturePerPcdteArg != 0.0)
            {
              // The level number is part of the column name, so level 0 writes
              // tccPourcVarPerRegrp0, level 1 writes tccPourcVarPerRegrp1, and so on.
              string vszSql1 = "Update TempCompCA Set " + "tccPourcVarPerRegrp" + System.Convert.ToString(lNbreRuptArg);
              string vszSql2 = vszSql1 + Strings.Space(1) + "=" + Strings.Space(1) + "dbo.lfGIRenv100Pourcent() *";
              string vszSql3 = vszSql2 + "((";
              string vszSql4 = vszSql3 + ClassesDAO.Library.szRenvNbreSQLDouble(lfFactureArg, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true) + "-" + Strings.Space(1);
              string vszSql5 = vszSql4 + ClassesDAO.Library.szRenvNbreSQLDouble(lfFacturePerPcdteArg, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
              string vszSql6 = vszSql5 + ")/";
              string vszSql7 = vszSql6 + ClassesDAO.Library.szRenvNbreSQLDouble(lfFacturePerPcdteArg, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
              string vszSql8 = vszSql7 + ")";
              string vszSql9 = vszSql8 + ClassesDAO.Tgi04.szRenvWhereRuptSousTotalTpi(ref strPortefClientArg, lNbreRuptArg, false);
              ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSql9, strPortefClientArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            // Each group read raises the counter and refreshes the progress display, whether or
            // not an update was run.
            strPortefClientArg.lNoEnregTpi = strPortefClientArg.lNoEnregTpi + 1;
            ClassesDAO.Tgi04.AffCpteurRemplirTpi(ref strPortefClientArg);
            strPortefClientArg.JeuCmaOrig.MoveNext();
          }
          else
            vbDone = true;
        }
      }
      strPortefClientArg.JeuCmaOrig.Close();
    }

    /// <summary>
    /// Runs TotaliserSousTotauxTcc for every grouping level from 0 up to and including
    /// lNbFieldsRegrpForTpi. For example, a value of 2 gives three passes: levels 0, 1 and 2. A
    /// negative value gives no pass.
    /// </summary>
    private void RensTccPourcVarPerRegrp(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
    {
      bool bFin = false;
      int lNbreRuptArg = 0;
      while (!bFin)
      {
        if (lNbreRuptArg <= strPortefClientArg.lNbFieldsRegrpForTpi)
        {
          // lNbreRuptArg is passed by ref, so the value that comes back from the call is the one
          // incremented for the next level.
          TotaliserSousTotauxTcc(ref strPortefClientArg, ref lNbreRuptArg);
          ++lNbreRuptArg;
        }
        else
          bFin = true;
      }
    }
  }
}
