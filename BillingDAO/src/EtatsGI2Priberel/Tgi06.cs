/*
 * Builds SQL Where clauses for the budget activity report views and uses them to fill per-user
 * temporary report tables through ADODB recordsets. szRenvClauseWhereTempBudgAct12 joins code,
 * archive, collaborator and periodicity filters with And, then ends with one of two date helpers.
 * One helper tests the lines' own start and end dates, optionally Or-ed with a
 * BudgetsActivitesGlobal subquery; the other bounds the detail dates directly. The fill methods
 * open a view with such a clause, walk it, and add rows to destination recordsets carried in the
 * StruEtatBudget passed by ref, along with the source recordset, group keys and running numbers.
 * The grouping fills need the source ordered by their break key: they load keys from a group's
 * first row, move ahead, and write the group when the next row differs or the source ends.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using ADODB;

namespace BillingDAO.EtatsGI2Priberel
{
   /// <summary>
   /// The class keeps no per-run state of its own. Each run's source recordset, destination
   /// recordsets, running numbers, filters and current group keys travel in the StruEtatBudget that
   /// every public method takes by ref, and the private helpers read and write that same structure.
   /// </summary>
   public class Tgi06
    {
       /// <summary>
       /// Used in this class only to send progress text to the main form through
       /// AffCompteurInFrmMain01, before and during each fill loop.
       /// </summary>
       private ArgumentsDAO ArgumentsDAO { get; set; }
       /// <summary>
       /// Gives access to every helper called here: Library and CopyLibrary for SQL text and null
       /// handling, LibraryBdd for ADODB recordset access, and the sibling report classes Tgi03,
       /// Tgi10 and Tgi11 that finish or drive parts of each report.
       /// </summary>
       private ClassesDAO ClassesDAO { get; set; }
       private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

       /// <summary>
       /// The two objects are kept as passed, and the same references are handed to the
       /// RenvQrySelectCtrl01 instance built here, so it works with the caller's helpers and
       /// arguments.
       /// </summary>
       public Tgi06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
       {
           this.ArgumentsDAO = myArgumentsDAO;
           this.ClassesDAO = myClassesDAO;
           this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO,myClassesDAO);
       }

       /// <summary>
       /// Builds the date filter for budget activity lines and appends it with And to szQryArg,
       /// returning the combined string. With no dates and no global-budget part the input is
       /// returned unchanged.
       /// </summary>
       public string szRenvWhereDatesBudgetsActivites(ref System.Nullable<DateTime> vDateDebArg, ref System.Nullable<DateTime> vDateFinArg,
          bool bWithPriberelGlobalArg,  ref string szQryArg)
       {
           // The line-date block and the global-budget block are built in separate buffers and
           // combined only at the end, because each needs its own parentheses and they are joined
           // with Or, while the result as a whole is joined to the caller's filter with And.
           string szQryWithRetour = ""; string szQryWithDatesActivites = "";
           string szQryWithDatesPriberelGlobal = ""; string szQryWithWherePriberelGlobal = "";
           szQryWithDatesActivites = "";
           szQryWithDatesPriberelGlobal = "";
           
           // With both dates, a line is kept when it overlaps the period in one of three ways: it
           // ends inside it, it starts inside it, or it covers it entirely. For example, with a
           // period from 1 March to 31 March, a line running 15 Feb to 10 Mar matches the first
           // test, 20 Mar to 15 Apr the second, and 1 Feb to 30 Apr the third.
           if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg)
               && !this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
           {
               // The three date branches test mutually exclusive null combinations (both set, only
               // start, only end), so at most one of them runs and the buffer is empty when its
               // first condition is added.
               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithDatesActivites);
               // The end bound is inclusive (<=) while the start bound is exclusive (>). The start
               // test further down uses the opposite pair, so a line ending exactly on the start
               // date is caught only by the third branch.
               szQryWithDatesActivites += "((buaDateFin <= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
               szQryWithDatesActivites += Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
               szQryWithDatesActivites += "buaDateFin > " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebArg, false);
               // The closing parenthesis plus Or are followed directly by "(", so no extra space
               // is needed here.
               szQryWithDatesActivites += ")" + Microsoft.VisualBasic.Strings.Space(1) + "Or";
               szQryWithDatesActivites += "(buaDateDebut < " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
               szQryWithDatesActivites += Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
               szQryWithDatesActivites += "buaDateDebut >= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebArg, false);
               szQryWithDatesActivites += ")" + Microsoft.VisualBasic.Strings.Space(1) + "Or";
               szQryWithDatesActivites += "(buaDateDebut <= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebArg, false);
               szQryWithDatesActivites += Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
               szQryWithDatesActivites += "buaDateFin >= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
               // The two closing parentheses end the third term and the group opened by the
               // leading "((", leaving three Or-joined terms: end inside the period, start inside
               // the period, or the line covering the whole period.
               szQryWithDatesActivites += "))";
           }
           // With only a start date, keep lines that end after it.
           if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg)
               && this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
           {
               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithDatesActivites);
               // The test is strict: with a start date of 1 March, a line ending on 1 March is
               // left out, while one ending on 2 March is kept. Lines with no end date fail the
               // comparison in SQL and are left out too.
               szQryWithDatesActivites += "buaDateFin > " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebArg, false); ;
           }
           // With only an end date, keep lines that start before it.
           if (this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg)
               && !this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
           {
               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithDatesActivites);
               // Also strict: with an end date of 31 March, a line starting on 31 March is left
               // out and one starting on 30 March is kept. The start date is not checked against
               // anything else here.
               szQryWithDatesActivites += "buaDateDebut < " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
           }

           // The whole date block is wrapped in parentheses so that its Or terms stay grouped when
           // it is later joined with And or Or.
           if (Microsoft.VisualBasic.Strings.Len(szQryWithDatesActivites) > 0)
           {
               szQryWithDatesActivites = "(" + szQryWithDatesActivites + ")";
           }

           // Global-budget lines can also match through their dated detail rows in
           // BudgetsActivitesGlobal, not only through their own start and end dates.
           if (bWithPriberelGlobalArg)
           {
               // The prefix opens a subquery whose parenthesis is closed only further down, at the
               // point where the bagDateActivite bounds are appended.
               if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg)
               || !this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
               {
                   // The prefix is written under the same condition that makes one of the three
                   // bound branches below run, namely at least one date being set, so the prefix
                   // and its bounds are built together.
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithWherePriberelGlobal);
                   szQryWithWherePriberelGlobal += "buaTypeGestionBudgetMission = ";
                   // The management type is matched against the PRIBEREL_GLOBAL literal passed
                   // through szRenvChaineSQL, so only lines of that type can pass through the
                   // subquery branch of the Or.
                   szQryWithWherePriberelGlobal += this.ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_GLOBAL", false);

                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithWherePriberelGlobal);
                   // The subquery returns bagNoEnregBua values, so a line matches when at least
                   // one of its detail rows in BudgetsActivitesGlobal falls within the bounds
                   // added next; a single detail row inside the period is enough.
                   szQryWithWherePriberelGlobal += "buaNoEnreg In (Select bagNoEnregBua From BudgetsActivitesGlobal Where ";

               }

               // Here both bounds are inclusive, unlike the overlap test on the line dates above.
               if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg)
              && !this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
               {
                   // With a period of 1 March to 31 March the fragment reads bagDateActivite >= 1
                   // March And bagDateActivite <= 31 March, so detail rows dated exactly on either
                   // bound are kept.
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithDatesPriberelGlobal);
                   szQryWithDatesPriberelGlobal += "bagDateActivite >= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebArg, false); ;
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithDatesPriberelGlobal);
                   szQryWithDatesPriberelGlobal += "bagDateActivite <= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);

               }
               // Only a start date: detail rows dated on or after it qualify, with no upper limit.
               if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg)
                   && this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
               {
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithDatesPriberelGlobal);
                   szQryWithDatesPriberelGlobal += "bagDateActivite >= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebArg, false); ;
               }
               // Only an end date: detail rows dated on or before it qualify, with no lower limit.
               if (this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg)
                   && !this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
               {
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWithDatesPriberelGlobal);
                   szQryWithDatesPriberelGlobal += "bagDateActivite <= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
               }

               // Closes the "In (Select ..." opened above. If no date bound was built, the
               // half-built subquery prefix is dropped entirely so that no unbalanced parenthesis
               // is emitted.
               if (Microsoft.VisualBasic.Strings.Len(szQryWithDatesPriberelGlobal) > 0)
               {
                   // Appending ")" after the bounds closes the "In (" opened in the prefix, so the
                   // prefix and these bounds must always be joined in this order.
                   szQryWithWherePriberelGlobal += szQryWithDatesPriberelGlobal + ")";
               }
               else
               {
                   szQryWithWherePriberelGlobal = "";
               }

               if (Microsoft.VisualBasic.Strings.Len(szQryWithWherePriberelGlobal) > 0)
               {
                   // This outer pair keeps the type test and the subquery together as one operand
                   // of the Or added below, so the And inside it cannot bind to the line-date
                   // terms.
                   szQryWithWherePriberelGlobal = "(" + szQryWithWherePriberelGlobal + ")";

               }

           }
           // szQryResultat starts as the caller's filter. Strings are immutable, so the appends
           // below build a new string and szQryArg itself is left unchanged despite being passed
           // by ref; callers must use the return value.
           string szQryResultat = szQryArg;
           // The global-budget part is non-empty only when a date is set, and then the line-date
           // block is non-empty too, so the Or added below always has a left operand.
           szQryWithRetour = szQryWithDatesActivites;

           // The global-budget condition is joined with Or, so a row passes if either its own
           // dates overlap the period or it is a global-budget line with detail rows inside the
           // period.
           if (Microsoft.VisualBasic.Strings.Len(szQryWithWherePriberelGlobal) > 0)
           {
               this.ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWithRetour);
               szQryWithRetour += szQryWithWherePriberelGlobal;
           }
           // The combined date condition is wrapped once more and then joined with And to whatever
           // filter the caller passed in.
           if (Microsoft.VisualBasic.Strings.Len(szQryWithRetour) > 0)
           {
               // With only a start date D and the global option, the text appended is roughly
               // ((buaDateFin > D) Or (type test And buaNoEnreg In (Select bagNoEnregBua ... Where
               // bagDateActivite >= D))), so it joins the caller's filters as one And-ed
               // condition.
               szQryWithRetour = "(" + szQryWithRetour + ")";
               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryResultat);
               szQryResultat += szQryWithRetour;
           }
          
           // The date parameters are passed by ref but only read, so the caller's dates come back
           // unchanged.
           return szQryResultat;
       }

       /// <summary>
       /// Appends inclusive bagDateActivite bounds directly to szQryArg. Because the parameter is
       /// passed by ref, the caller's string is changed as well as returned.
       /// </summary>
       public string szRenvWhereDatesBudgetsActivitesGlobal(ref System.Nullable<DateTime> vDateDebArg, ref System.Nullable<DateTime> vDateFinArg,
           ref string szQryArg)
       {
           // Both bounds are optional and independent. The end bound is appended first, then the
           // start bound, each joined with And and without parentheses. With neither date set the
           // string is returned as it came in.
           if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg))
           {
               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryArg);
               szQryArg += "bagDateActivite <= " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg,false);
           }
           // Unlike the line-date helper, the start bound here is inclusive, so a detail row dated
           // exactly on the start date is kept.
           if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg))
           {
               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryArg);
               szQryArg += "bagDateActivite >=" + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebArg,false);
           }
           return szQryArg;

       }
       /// <summary>
       /// Builds the Where clause, without the keyword, for the budget report views from the filter
       /// structure. bWithTableBagArg selects the BudgetsActivitesGlobal date form and leaves out
       /// the product filter. bWithPriberelGlobalArg is used only in the form without that table. The
       /// result is empty when no filter is set.
       /// </summary>
       public string szRenvClauseWhereTempBudgAct12(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg, bool bWithTableBagArg, bool bWithPriberelGlobalArg)
       {
           // Each filter below goes through AjoutAndSqlWhereFrm, so the result is a flat series of
           // And-joined conditions followed by the date part, and any filter left unset adds
           // nothing.
           string szRetour = "";
           // The entity filter applies whenever a value is present and has no equal-or-interval
           // mode, unlike the code filters that follow.
           if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
           {
               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
               szRetour += "grpCodeEntite = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
           }

               // For each code filter, EgalA uses the single value and IntervalleAvec uses
               // inclusive bounds. Either bound of an interval may be missing, which leaves that
               // side open. Any other grouping value adds nothing.
               switch(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
               {
                   case (int)ConstantsDAO.GrpWhereCodeFourchette.EgalA:
                       if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                       {
                           this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                           szRetour += "misCodeDossier = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                       }
                       break;
                   // Example: with IntervalleAvec, a start code of D100 and no end code, the only
                   // condition added is misCodeDossier >= D100, so every later code in the
                   // database's string order passes.
                   case (int)ConstantsDAO.GrpWhereCodeFourchette.IntervalleAvec:
                       if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                       {
                           this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                           szRetour += "misCodeDossier >=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                       }
                       if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                       {
                           this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                           szRetour += "misCodeDossier <=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                       }
                       break;
               }


               // In case 1, rows whose dosArchive is null are counted as not archived, because
               // IsNull maps them to 0. Case 2 keeps every non-zero value.
               if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive))
               {
                   // A non-null value other than 1 or 2 reaches this switch but matches no case,
                   // so no archive condition is added.
                   switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
                   {
                       case 1:
                           
                           this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                           szRetour += "IsNull(dosArchive, 0)" + Microsoft.VisualBasic.Strings.Space(1) +
                               "=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvNbreSQLInteger((int)Constants.FalseZeroTrueUn01.False, false);
                           break;
                       case 2:

                           this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                           szRetour += "IsNull(dosArchive, 0)" + Microsoft.VisualBasic.Strings.Space(1) +
                               "<>" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvNbreSQLInteger((int)Constants.FalseZeroTrueUn01.False, false);
                           break;
                   } //switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
               } //if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive))

               // Here an empty string counts as "no filter", the same as null.
               if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier) != "")
               {
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                   szRetour += "codeExpertComptableSignataire = ";
                   szRetour += this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier,
                       false);
               }
               // Same empty-as-null rule as the expert filter just above: a blank responsable
               // value means no filter.
               if (this.ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01) != "")
               {
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                   szRetour += "dosResponsableDossier = ";
                   szRetour += this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01,
                       false);
               }
                     
              // Mission code filter, same EgalA and IntervalleAvec pattern as the dossier code.
              // Codes are compared as SQL strings, so interval bounds follow the database's string
              // ordering rather than any numeric order.
              switch(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
              {
                  case (int)ConstantsDAO.GrpWhereCodeFourchette.EgalA:
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "micCodeMission = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
                      }
                      break;
                  case  (int)ConstantsDAO.GrpWhereCodeFourchette.IntervalleAvec:
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "micCodeMission >=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
                      }
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "micCodeMission <=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
                      }
                      break;
              }

              // Label filter, same pattern. An interval on labels selects an alphabetical range of
              // mission labels, inclusive at both ends.
              switch(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission)
              {
                   
                  case (int)ConstantsDAO.GrpWhereCodeFourchette.EgalA:
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "micLibelleMission = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission, false);
                      }
                      break;
                  case (int)ConstantsDAO.GrpWhereCodeFourchette.IntervalleAvec:
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "micLibelleMission >=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb, false);
                      }
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "micLibelleMission <=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin, false);
                      }
                      break;
              }

              // Millesime filter, same pattern. EgalA reads vszMillesime001Frm, while the interval
              // reads vszMillesimeDebFrm and vszMillesimeFinFrm.
              switch(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
              {
                  case (int)ConstantsDAO.GrpWhereCodeFourchette.EgalA:
                       if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm))
                       {
                           this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                           szRetour += "misCodeMillesime = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                       }
                       break;
                  case (int)ConstantsDAO.GrpWhereCodeFourchette.IntervalleAvec:
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "misCodeMillesime >=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                      }
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "misCodeMillesime <=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                      }
                      break;
              }

              // The product filter is applied only to the form without the BudgetsActivitesGlobal
              // table.
              if (!bWithTableBagArg)
              {
                  switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit)
                  {
                      // Product code filter, same EgalA and IntervalleAvec pattern as the other
                      // codes; this switch is reached only in the form without
                      // BudgetsActivitesGlobal.
                      case (int)ConstantsDAO.GrpWhereCodeFourchette.EgalA:
                          if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit))
                          {
                              this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                              szRetour += "prdCodeProduit = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit, false);
                          }
                          break;
                      case (int)ConstantsDAO.GrpWhereCodeFourchette.IntervalleAvec:
                          if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb))
                          {
                              this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                              szRetour += "prdCodeProduit >=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb, false);
                          }
                          if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin))
                          {
                              this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                              szRetour += "prdCodeProduit <=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin, false);
                          }
                          break;
                  }
              }

               // Works the same way as the archive filter: a null colEstBloque counts as 0, so it
               // falls under case 1.
               if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive))
               {
                   switch(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)
                   {
                       case 1:

                           this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                           szRetour += "IsNull(colEstBloque, 0)" + Microsoft.VisualBasic.Strings.Space(1) +
                               "=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvNbreSQLInteger((int)Constants.FalseZeroTrueUn01.False, false);
                           break;
                       case 2:
                           
                               this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                               szRetour += "IsNull(colEstBloque, 0)" + Microsoft.VisualBasic.Strings.Space(1) +
                                   "<>" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvNbreSQLInteger((int)Constants.FalseZeroTrueUn01.False, false);
                           break;
                   }
               } //if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive))

              // Collaborator code filter, same pattern. EgalA reads vszCodeCollaborateur, while
              // the interval bounds are vszCodeCollaboDeb and vszCodeCollaboFin.
              switch(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
              {
                  case (int)ConstantsDAO.GrpWhereCodeFourchette.EgalA:
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "colCodeCollabo = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                      }
                      break;
                  case(int)ConstantsDAO.GrpWhereCodeFourchette.IntervalleAvec:
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "colCodeCollabo >=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                      }
                      if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin))
                      {
                          this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                          szRetour += "colCodeCollabo <=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                      }
                      break;
              }

               // When a periodicity group is given and it is not 101, rows are restricted to the
               // chosen periodicity record. A null buaNoEnregMbu compares as 0.
               if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac)
                   && this.ClassesDAO. CopyLibrary.lNullZero(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac) != 101)
               {
                   // The value compared is vlNoEnreqPeriodicite from the same strRemplirTba block,
                   // not the group value tested in the condition above.
                   this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                   szRetour += "IsNull(buaNoEnregMbu, 0)" + Microsoft.VisualBasic.Strings.Space(1) +
                       "=" + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.vlNoEnreqPeriodicite, false);
               }
               // The date filter goes last, because both helpers append to the clause built so
               // far.
               if (!bWithTableBagArg)
               {
                   // The dates are passed by ref from the caller's structure and are only read.
                   // The helper returns szRetour with the date part And-ed on, and that return
                   // value replaces szRetour, which already holds every filter built above.
                   szRetour = szRenvWhereDatesBudgetsActivites(ref strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut,
                   ref strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, bWithPriberelGlobalArg, ref szRetour);
               }
               else
               {
                   // In this branch bWithPriberelGlobalArg is not passed on, and the bag date
                   // bounds are appended straight to szRetour without parentheses of their own.
                   szRetour = szRenvWhereDatesBudgetsActivitesGlobal(ref strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut,
                   ref strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, ref szRetour);
               }

               // An empty string means no filter at all. RemplirTableTempBudgAct12WithBag then
               // leaves out the Where keyword, while the to-plan fill always has its month
               // condition to follow.
               return szRetour;
       }

        /// <summary>
        /// Returns the total of bagNombreMinutes for one line, expressed in hours. For example, 90
        /// minutes gives 1.5. The result is null only when the query returns no row, and a null sum
        /// becomes 0 through lfNullZero.
        /// </summary>
        public System.Nullable<double>  vlfDureeTotalHeuresInBag(ref System.Nullable<int> vlNoEnregBuaArg, ref ConstantsTypes.StruArg strArgArg)
        {
           
            // A fresh recordset is created, opened and closed on each call, so each group written
            // by the bag fill costs one extra query here.
            Recordset adoQyTotalDureeActivitsBag = new ADODB.RecordsetClass();
       
           string szSql = "Select Sum(bagNombreMinutes)";
            szSql += " As nbre0002 From BudgetsActivitesGlobal ";
            // The aggregate has no Group By, so the database returns one row even when the line
            // has no detail rows, with a null sum in that case.
            szSql += "Where bagNoEnregBua = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, false);

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoQyTotalDureeActivitsBag, szSql, strArgArg);
            System.Nullable<double> vlfTotalHeuresReportees = null;
            if(adoQyTotalDureeActivitsBag.RecordCount > 0 )
            {
                // The minute sum is divided by 60.0 in floating point, so 45 minutes gives 0.75
                // hours, and a null sum becomes 0 before the division.
                vlfTotalHeuresReportees = this.ClassesDAO.CopyLibrary.lfNullZero(
                    this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(adoQyTotalDureeActivitsBag, "nbre0002")) / 60.0;
                
            }

            // The recordset is closed before returning, after the value has been copied into the
            // nullable double.
            adoQyTotalDureeActivitsBag.Close();

            return vlfTotalHeuresReportees;
        }


        /// <summary>
        /// Returns the earliest date (bMinArg true) or latest date (bMinArg false) of the detail
        /// rows for the current group's bagNoEnregBua. The result is null when there are no such
        /// rows.
        /// </summary>
        private System.Nullable<DateTime> vRechDateMinMaxInBag(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg, bool bMinArg)
        {

            // The line number comes from strRuptTba01.vlNoEnregBua, so this must be called after
            // InitCpteursFromBag has loaded the current group and before the keys move on to the
            // next group.
            Recordset adoQyTotalDureeActivitsBag = new ADODB.RecordsetClass();

            string szSql = "Select ";
            // bMinArg chooses between Min and Max. Without Group By the query still yields one
            // row, holding null when the line has no detail rows.
            if(!bMinArg)
            {
                szSql += "Max(bagDateActivite)";
            }
            else
            {
                szSql += "Min(bagDateActivite)";
            }
             szSql +=  " As date0002 From BudgetsActivitesGlobal ";
             szSql +="Where bagNoEnregBua = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strRuptTba01.vlNoEnregBua, false);

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoQyTotalDureeActivitsBag, szSql, strEtatBudgetArg.strArg);
            System.Nullable<DateTime> vDate = null;
            if (adoQyTotalDureeActivitsBag.RecordCount > 0)
            {
               vDate = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(adoQyTotalDureeActivitsBag, "date0002");

            }

            adoQyTotalDureeActivitsBag.Close();

            return vDate;
        }
        /// <summary>
        /// Copies the grouping keys of the current source row into strRuptTba01. It must run while
        /// the recordset is positioned on the first row of a group.
        /// </summary>
        private void InitCpteursFromBag(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
           
            // Every value is read by column name from the current row of rcdTbaTbtOrg, so
            // viewEtatsBudgets13 must expose all of these columns and the cursor must not be at
            // EOF when this runs.
            strEtatBudgetArg.strRuptTba01.vszCodeEntite = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeEntite");
            strEtatBudgetArg.strRuptTba01.vszCodeGroupe = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
             strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeGroupe");
            strEtatBudgetArg.strRuptTba01.vszCodeDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "misCodeDossier");
            strEtatBudgetArg.strRuptTba01.vszCodeMission = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "micCodeMission");
            strEtatBudgetArg.strRuptTba01.vszCodeMillesime = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "misCodeMillesime");
            strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");
            strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01 = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnregPrd");
            strEtatBudgetArg.strRuptTba01.vszCodeCollabo1 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
            strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "colNom1");
            strEtatBudgetArg.strRuptTba01.vszLibelleMission = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "micLibelleMission");
            strEtatBudgetArg.strRuptTba01.vlNoEnregMission = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "misNoEnreg");
            strEtatBudgetArg.strRuptTba01.vlNoEnregAdresse = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "miaNoEnregAdr");
            strEtatBudgetArg.strRuptTba01.vszCodePeriodicite = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "mbuCodePeriodicite");
            // vlNoEnregBua is the break key. bTestRuptureForBagAndTba compares later rows'
            // bagNoEnregBua with it, and the date and duration queries for the group use it as
            // their filter.
            strEtatBudgetArg.strRuptTba01.vlNoEnregBua = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "bagNoEnregBua");
            strEtatBudgetArg.strRuptTba01.vlQuantiemeBua = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "buaQuantieme");
        }
        /// <summary>
        /// Writes one temporary row for the group held in strRuptTba01. It must be called before
        /// strRuptTba01 is reloaded from the next group's row.
        /// </summary>
        private void AjoutUnEnregTbaWithBag(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // The row number continues from whatever value lNoEnregTba already holds in the
            // caller's structure.
            strEtatBudgetArg.lNoEnregTba += 1;

            // AddNew opens a new destination row; nothing is saved until the update at the end.
            // Owner fields come from the user id and application code, and tucNoEnreg from the
            // raised lNoEnregTba. tucDateDeb and tucDateFin cost one Min and one Max query.
            // Several calculated fields are set to null. The minute total is hours times 60 from
            // vlfDureeTotalHeuresInBag: 90 minutes gives 1.5 hours, then 90.0, stored as 90. Tgi03
            // is called before the closed and reported minutes are read from the structure, so it
            // must stay first.
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);
            //tucNoPoste
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoPoste",
                strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
            // tucCodeApplication
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeApplication",
                strEtatBudgetArg.vszCodeApplicationForTbt);
            // tucNoEnreg
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnreg",
                strEtatBudgetArg.lNoEnregTba);
            //tucCodeMillesime
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeMillesime",
                strEtatBudgetArg.strRuptTba01.vszCodeMillesime);
            //tucCodeMission
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeMission",
                strEtatBudgetArg.strRuptTba01.vszCodeMission);
            // tucCodeGroupe
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeGroupe",
                strEtatBudgetArg.strRuptTba01.vszCodeGroupe);
            // tucCodeEntite
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeEntite",
                strEtatBudgetArg.strRuptTba01.vszCodeEntite);
            //tucCodeDossier
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeDossier",
                strEtatBudgetArg.strRuptTba01.vszCodeDossier);
            // tucCodeProduit
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeProduit",
                strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01);
            // tucNoEnregPrd
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregPrd",
                strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01);
            // tucCodeCollabo1
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeCollabo1",
                strEtatBudgetArg.strRuptTba01.vszCodeCollabo1);
            // tucLibelleMission
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleMission",
                strEtatBudgetArg.strRuptTba01.vszLibelleMission);
            // tucLibelleCollabo1
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleCollabo1",
                strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1);
            // tucNoEnregAdresses
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregAdresses",
                strEtatBudgetArg.strRuptTba01.vlNoEnregAdresse);
            // tucNoEnregMis
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregMis",
                strEtatBudgetArg.strRuptTba01.vlNoEnregMission);
            // tucNoEnregMissions
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregMissions",
                strEtatBudgetArg.strRuptTba01.vlNoEnregMission);
            // tucNoEnregBua
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregBua",
                strEtatBudgetArg.strRuptTba01.vlNoEnregBua);
            //tucDateDeb
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateDeb",
                this.ClassesDAO.CopyLibrary.vRechDateDebMois(vRechDateMinMaxInBag(ref strEtatBudgetArg, true)));
            //tucDateFin
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateFin",
                this.vRechDateMinMaxInBag(ref strEtatBudgetArg, false));

            //tucDateDebFrm
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateDebFrm",
                strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            //tucDateFinFrm
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateFinFrm",
                strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

            // tucDureeMinutesTotal
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesTotal",
                null);

           
            // tucCalc1DureeHeure
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeHeure",
                null);
            // tucCalc1DureeJours
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeJours",
                null);
            // tucCalc2DureeMinutes
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeMinutes",
                null);
            // tucCalc2DureeHeures
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeHeures",
                null);
            // tucCalc2HourMinChaine
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2HourMinChaine",
                null);
            // tucLibelleFrequence
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleFrequence",
                null);

            // TTP Reportees et faite
            int lDureeTotalMinute = this.ClassesDAO.Library.lNombreDoubleToInt(
                this.ClassesDAO.CopyLibrary.lfNullZero(vlfDureeTotalHeuresInBag(ref strEtatBudgetArg.strRuptTba01.vlNoEnregBua,
                ref strEtatBudgetArg.strArg)) * 60.0);

            //tucDureeMinutesTotFreq
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesTotFreq",
                (double)lDureeTotalMinute);


            // tucCalc3HourMinChaine
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc3HourMinChaine",
                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(lDureeTotalMinute),
                false, null));

            // TPR Reportees et cloturees
            this.ClassesDAO.Tgi03.RechDureeReporteeCloturee(ref strEtatBudgetArg, strEtatBudgetArg.strRuptTba01.vlNoEnregBua);

              // tucDureeMinutesClotTotal
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesClotTotal",
                (double)strEtatBudgetArg.lNbreMinutesCloturees);

                 // tucDureeMinutesReportTotal
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesReportTotal",
                (double)strEtatBudgetArg.lNbreMinutesReportees);

            // All fields, including the cloture and report minutes filled by Tgi03 just above,
            // must be set before this update commits the new row.
            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);


        }
        /// <summary>
        /// Reports a break when the current row's bagNoEnregBua differs from the stored one, with
        /// nulls counted as 0. This relies on the source being ordered by bagNoEnregBua.
        /// </summary>
        private bool bTestRuptureForBagAndTba(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Example: a stored key of 12 and a current row of 13 give a break. A stored null and
            // a current 0 do not, since both count as 0.
            bool bRetour = false;
            if(this.ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNoEnregBua) !=
                this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                strEtatBudgetArg.rcdTbaTbtOrg, "bagNoEnregBua")))
            {
               
                    bRetour = true;
               
            }

            return bRetour;
        }
       /// <summary>
       /// Writes one temporary row per bagNoEnregBua found in viewEtatsBudgets13 after filtering.
       /// </summary>
       public void RemplirTableTempBudgAct12WithBag(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            bool bFin;
            string szSql;
            string szSqlAjouteSelect = "";
            int lCpteurLoop = 0;
            // true selects the bag date form and skips the product filter; the global flag is
            // false, and the bag date form ignores it anyway.
            szSqlAjouteSelect = szRenvClauseWhereTempBudgAct12(ref strEtatBudgetArg, true, false);
            this.ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
            szSql = "Select * From viewEtatsBudgets13";
            if (Microsoft.VisualBasic.Strings.Len(szSqlAjouteSelect) > 0)
            {
                // Where is added only when the clause is non-empty, so an unfiltered run reads the
                // whole view.
                szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where"
                    + Microsoft.VisualBasic.Strings.Space(1);
                szSql += szSqlAjouteSelect;
                
            }

             // The ordering is required because a group break is detected by comparing each row
             // with the previous one.
             szSql += " Order By bagNoEnregBua";

            // The source goes into the shared rcdTbaTbtOrg because InitCpteursFromBag and
            // bTestRuptureForBagAndTba read the current row from there rather than from a local
            // recordset.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTbaTbtOrg, szSql, strEtatBudgetArg.strArg);
            // The destination recordset is prepared before any row is written and is closed after
            // the loop, whether or not any rows were found.
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

            // The large negative start value makes the first progress message appear on the first
            // row.
            int lCpteurAffUneFois = -100000;

            // With an empty source the loop is skipped, but both recordsets are still closed and
            // the label step still runs.
            if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
                bFin = false;
                bool bPremEnreg = true;
                // Runs once before the first row loads the group keys into strRuptTba01.
                this.ClassesDAO.Tgi03.RazElementsRuptTba01(ref strEtatBudgetArg);
                while (!bFin)
                {
                    if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                    {
                        lCpteurLoop += 1;
                        if (bPremEnreg)
                        {
                            bPremEnreg = false;
                            InitCpteursFromBag(ref strEtatBudgetArg);
                        }

                        // The cursor moves ahead before the break test. On a break, the group read
                        // so far is written and the keys are then reloaded from the new row. At
                        // EOF the last group is written once.
                        strEtatBudgetArg.rcdTbaTbtOrg.MoveNext();

                        if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                        {
                            // Example with keys 5, 5, 7: the first row loads key 5; moving to the
                            // second finds no break; moving to the third breaks, writes group 5
                            // and loads key 7; the next move reaches EOF and writes group 7,
                            // giving two destination rows.
                            if (bTestRuptureForBagAndTba(ref strEtatBudgetArg))
                            {
                                AjoutUnEnregTbaWithBag(ref strEtatBudgetArg);
                                InitCpteursFromBag(ref strEtatBudgetArg);
                            }
                        }
                        else
                        {
                            AjoutUnEnregTbaWithBag(ref strEtatBudgetArg);
                        }

                       

                        // The progress label is refreshed about every 100 rows.
                        if (lCpteurLoop > lCpteurAffUneFois + 99)
                        {
                            this.ArgumentsDAO.AffCompteurInFrmMain01("Recherche autres données " + System.Convert.ToString(lCpteurLoop));
                            lCpteurAffUneFois = lCpteurLoop;
                        }
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }

            strEtatBudgetArg.rcdTbaTbtOrg.Close();
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

            // The label step runs after both recordsets are closed and receives only strArg, not
            // the report structure.
            this.ClassesDAO.Tgi03.RensLibelleTempBudgAct12(ref strEtatBudgetArg.strArg);
        }

        /// <summary>
        /// Returns the highest tncNoEnreg already stored for this workstation user and application,
        /// or null when there is none.
        /// </summary>
        private System.Nullable<int> vlNoDernEnregTnc(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            ADODB.Recordset adoQyNoEnregInTempPlannColl01 = new ADODB.RecordsetClass();

           // The maximum is limited to the current user id and application code, so numbering is
           // kept per user and application rather than across all of TempPlannColl01.
           string szSql = "Select Max(tncNoEnreg) As nbre0006 From TempPlannColl01 ";
            szSql = szSql + "Where" + Microsoft.VisualBasic.Strings.Space(1);
            szSql = szSql + "TempPlannColl01.tncNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(),
                false);
            szSql = szSql + " And TempPlannColl01.tncCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(
                strEtatBudgetArg.vszCodeApplicationForTbt, false);

           this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoQyNoEnregInTempPlannColl01, szSql, strEtatBudgetArg.strArg);
            System.Nullable<int> vlNoDernierEnreg = null;
            // Max without Group By returns a single row, null when nothing matches, so the null
            // result comes from the stored value rather than from an empty recordset.
            if (adoQyNoEnregInTempPlannColl01.RecordCount > 0)
            {

                vlNoDernierEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(adoQyNoEnregInTempPlannColl01, "nbre0006");
            }
            adoQyNoEnregInTempPlannColl01.Close();
            return vlNoDernierEnreg;
        }

       /// <summary>
       /// Copies each filtered viewEtatsBudgets14 row into TempPlannColl01, one destination row per
       /// source row, with no grouping.
       /// </summary>
       public void RemplirTableTempPlannColl01WithTag(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            bool bFin;
            string szSql;
            string szSqlAjouteSelect;
            int lNoFinTache, lCpteurLoop, lCpteurAffUneFois, lNbreMNEcart, lNbreMinBudg;
            ADODB.Recordset adoQyTempPlannColl01 = new ADODB.RecordsetClass();
           lNoFinTache = 0; lCpteurLoop = 0;
           int lNoSemaine = 0; int lNoAnnee = 0;
            // The filter comes from Tgi11 rather than from szRenvClauseWhereTempBudgAct12 in this
            // class, with false as its flag.
            szSqlAjouteSelect = this.ClassesDAO.Tgi11.szRenvClauseWhereTempPlannColl01(ref strEtatBudgetArg, false);
           this.ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
           // Numbering continues after existing rows for the same user and application, so
           // tncNoEnreg is not reused. When no row exists yet, numbering starts at 1.
           System.Nullable<int> vlNoDernEnreg = this.vlNoDernEnregTnc(ref strEtatBudgetArg);
           // Example: if the highest stored tncNoEnreg is 40, lNoFinTache starts at 40 and the
           // first copied row gets 41.
           lNoFinTache = this.ClassesDAO.CopyLibrary.lNullZero(vlNoDernEnreg);
            szSql = "Select * From viewEtatsBudgets14";
            if (Microsoft.VisualBasic.Strings.Len(szSqlAjouteSelect) > 0)
            {
                szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where"
                    + Microsoft.VisualBasic.Strings.Space(1);
                szSql += szSqlAjouteSelect;
            }

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoQyTempPlannColl01, szSql, strEtatBudgetArg.strArg);
            // The destination is prepared after the source query is opened and before the first
            // AddNew in the loop.
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);
            // Starting far below zero makes the first row trigger the progress display, whatever
            // value lNoFinTache starts from.
            lCpteurAffUneFois = -100000;

            if (adoQyTempPlannColl01.RecordCount > 0)
            {
                adoQyTempPlannColl01.MoveFirst();
                bFin = false;

                while (!bFin)
                {
                    if (!adoQyTempPlannColl01.EOF)
                    {
                        // The day and month labels are written only when tagDate is not null.
                        System.Nullable<DateTime> vDate = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(adoQyTempPlannColl01, "tagDate");

                        // lNoFinTache is raised before AddNew, so it both numbers the new row and
                        // serves as the row count for the progress display.
                        lNoFinTache += 1;
                        //tncNoPoste
                        this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);
                        // Most fields are copied straight from the source row by column name.
                        // tncCodeProduit is always null. tncLibMisAct is mission label, slash,
                        // product label, with each null read as empty, so mission A with no
                        // product gives A/ and two empty labels give a lone slash.
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoPoste",
                            strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
                        // tncCodeApplication
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeApplication",
                            strEtatBudgetArg.vszCodeApplicationForTbt);
                        // tncNoEnreg
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnreg",
                            lNoFinTache);
                        //tncCodeMillesime
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeMillesime",
                            adoQyTempPlannColl01, "misCodeMillesime");
                        //tncCodeMission
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeMission",
                            adoQyTempPlannColl01, "micCodeMission");
                        // tncCodeGroupe
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeGroupe",
                            adoQyTempPlannColl01, "grpCodeGroupe");
                        // tncNoEnregGrp
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregGrp",
                            adoQyTempPlannColl01, "grpNoEnreg");
                        // tncNoEnregMic
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregMic",
                            adoQyTempPlannColl01, "micNoEnreg");
                        // tncNoEnregMis
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregMis",
                            adoQyTempPlannColl01, "misNoEnreg");
                        // tncLibelleGroupe
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleGroupe",
                            adoQyTempPlannColl01, "grpLibelle");
                        // tncCodeEntite
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeEntite",
                            adoQyTempPlannColl01, "grpCodeEntite");
                        //tncCodeDossier
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeDossier",
                            adoQyTempPlannColl01, "misCodeDossier");
                        // tncCodeProduit
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeProduit",
                            null);
                        // tncCodeCollabo
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeCollabo",
                            adoQyTempPlannColl01, "colCodeCollabo");
                        // tncLibMisAct
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibMisAct",
                            this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoQyTempPlannColl01, "micLibelleMission")) +
                            "/" + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoQyTempPlannColl01, "prdLibelleProduit")));
                        // tncLibelleMission
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleMission",
                            adoQyTempPlannColl01, "micLibelleMission");
                        // tncLibelleCollabo
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleCollabo",
                            adoQyTempPlannColl01, "colNom");
                        // tncLibelleDossier
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleDossier",
                            adoQyTempPlannColl01, "dosNom");
                        // tncLibelleProduit
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleProduit",
                            adoQyTempPlannColl01, "prdLibelleProduit");
                        // tncNoEnregAdresses
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregAdresses",
                            adoQyTempPlannColl01, "miaNoEnregAdr");

                        // tncDosResponsableEntreprise
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosResponsableEntreprise",
                            adoQyTempPlannColl01, "dosResponsableEntreprise");
                        // tncDosRaisonSociale
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosRaisonSociale",
                            adoQyTempPlannColl01, "dosRs");
                        //tncDosAdresse1
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosAdresse1",
                            adoQyTempPlannColl01, "dosAdresse1");
                        //tncDosAdresse2
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosAdresse2",
                            adoQyTempPlannColl01, "dosAdresse2");
                        //tncDosAdresse3
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosAdresse3",
                           adoQyTempPlannColl01, "dosAdresse3");
                        //tncDosCodePostal
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosCodePostal",
                            adoQyTempPlannColl01, "dosCodePostal");
                        //tncDosCommune
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosCommune",
                            adoQyTempPlannColl01, "dosVille");
                        //tncDosTelephone
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosTelephone",
                            adoQyTempPlannColl01, "dosTelephone");

                        // tncDate
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDate",
                            adoQyTempPlannColl01, "tagDate");

                        //tncDescrNameJourJJMMAAAA
                        //tncMois

                        if (!this.ClassesDAO.CopyLibrary.bTesteIsNull( vDate))
                        {
                            // The day text joins the weekday name and the export-formatted date
                            // with one space. tncMois joins the month name with the year number
                            // taken from DatePart with the yyyy interval.
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDescrNameJourJJMMAAAA",
                            this.ClassesDAO.Library.szRenvoieJourSemaine(vDate)
                            + Microsoft.VisualBasic.Strings.Space(1) + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(vDate));

                            // tncMois
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncMois",
                            this.ClassesDAO.Library.szRenvNomMois(vDate, false) +
                            Microsoft.VisualBasic.Strings.Space(1) +
                            System.Convert.ToString( Microsoft.VisualBasic.DateAndTime.DatePart("yyyy",
                             vDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)));
                        }
                        // This runs whether or not vDate is null. lNoSemaine is filled by ref, and
                        // only the week number is written to tncNoSemaine.
                        this.ClassesDAO.Library.RenvoieDateNoSemAnnee(vDate,
                            ref lNoSemaine, ref lNoAnnee);
                        // tncNoSemaine
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoSemaine",
                            lNoSemaine);

                        //tncNoEnregCoa
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregCoa",adoQyTempPlannColl01,
                            "tagNoEnregCoa");
                             // tncNoEnregPam
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregPam",adoQyTempPlannColl01,
                            "tagNoEnregPam");
                        // tncFait
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncFait", adoQyTempPlannColl01, "tagFait");
                        // tncSaisieTemps
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncSaisieTemps", adoQyTempPlannColl01, "tagSaisieTemps");
                            // tncDureeMinutes
                          int lNbreMinAff = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                              adoQyTempPlannColl01, "tagNombreMinutesAffectees"));
                         // Null affected minutes are stored as 0, not null, because lNullZero was
                         // applied when they were read. The same count, multiplied by 60, feeds
                         // tncDureeHeure, so 90 minutes is passed as 5400.
                         this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDureeMinutes", 
                             (double)lNbreMinAff);
                        //tncDureeHeure
                         this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDureeHeure",
                             this.ClassesDAO.Library.vHourAddWithHourZero(lNbreMinAff * 60, 0));


                        // tncDureeMinutesBudgetees
                        lNbreMinBudg = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                            adoQyTempPlannColl01, "tagNombreMinutesBudgetees"));
                         // Budgeted minutes get the same treatment: null becomes 0, and the count
                         // multiplied by 60 also feeds tncDureeHeureBudgetees.
                         this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDureeMinutesBudgetees",
                             (double)lNbreMinBudg);
                         //tncDureeHeureBudgetees
                         this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDureeHeureBudgetees",
                             this.ClassesDAO.Library.vHourAddWithHourZero(lNbreMinBudg * 60, 0));

                             // tncDureeMinutesEcartBudgAff
                         lNbreMNEcart = this.ClassesDAO.CopyLibrary.lNullZero(lNbreMinBudg) -
                            this.ClassesDAO.CopyLibrary.lNullZero(lNbreMinAff);
                        // The gap is budgeted minus affected: 120 budgeted and 90 affected give
                        // 30, while 60 and 90 give -30, so a negative value means more time was
                        // affected than budgeted.
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDureeMinutesEcartBudgAff", 
                            (double)(lNbreMNEcart));
                        // The text form recomputes the same difference and passes true as the
                        // second argument, where the bag fill's totals string passes false.
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest,
                            "tncEcartBudgAffHourMinChaine", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            this.ClassesDAO.CopyLibrary.lNullZero(lNbreMinBudg) - this.ClassesDAO.CopyLibrary.lNullZero(lNbreMinAff),
                            true, null));

                        // tncHeureDebut
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncHeureDebut",
                            null);
                        // tncHeureFin
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncHeureFin",
                            null);
                        //tncDateDebFrm
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDateDebFrm",
                            strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        //tncDateFinFrm
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDateFinFrm",
                            strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);


                        // Each source row is committed on its own, so the rows already updated
                        // stay in TempPlannColl01 even if a later row is not written.
                        this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);


                        // The progress label is refreshed roughly every 56 rows.
                        if (lNoFinTache > lCpteurAffUneFois + 55)
                        {
                            this.ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données budget " + System.Convert.ToString(lNoFinTache));
                            lCpteurAffUneFois = lNoFinTache;
                        }

                      
                        // The cursor moves ahead only after the destination row is committed.
                        adoQyTempPlannColl01.MoveNext();
                    }
                    else
                    {
                        bFin = true;

                    }
                }
            }

            adoQyTempPlannColl01.Close();
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);

            // Labels are filled after the destination is closed, for the user's rows under the
            // current application code.
            this.ClassesDAO.Tgi11.RensLibelleTempPlannColl01(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);



        }

       /// <summary>
       /// Groups the planned activity lines of the month vlMois into TempBudgAct03. The ordering
       /// and break rules come from Tgi10 with the "TAG" key.
       /// </summary>
       public void RemplirEtatsTempBudgAct03PlanWithTag(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            bool bFin;
            string szSql;
            string szSqlAjouteSelect;
            // This is the same Tgi11 filter as the TempPlannColl01 fill, so both reports select
            // the same planned lines before the month test.
            szSqlAjouteSelect = this.ClassesDAO.Tgi11.szRenvClauseWhereTempPlannColl01(ref strEtatBudgetArg, false);
           this.ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
            szSql = "Select * From viewEtatsBudgets15";
            // "Where" is always added, because the month condition is always present. Any other
            // filters are joined to it with And.
            szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where"
                    + Microsoft.VisualBasic.Strings.Space(1);
            if (Microsoft.VisualBasic.Strings.Len(szSqlAjouteSelect) > 0)
            {

                szSql += szSqlAjouteSelect;
                // Example with vlMois 3 and one filter: Select * From viewEtatsBudgets15 Where
                // <filter> And Month(tagDate) = 3, followed by the Tgi10 ordering.
                szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And"
                    + Microsoft.VisualBasic.Strings.Space(1);
            }
             // Only the month number is compared, so the same month from every year in the
             // selected rows is included.
             szSql = szSql + "Month(tagDate) = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.vlMois, false);
             // The break test depends on this ordering: rows of one group must be adjacent for the
             // compare-with-next logic to gather them into a single written row.
             szSql += this.ClassesDAO.Tgi10.szRenvOrderByForRuptTbt(ref strEtatBudgetArg, "TAG");
             // The shared rcdTbaTbtOrg is used because the Tgi10 helpers read the current row from
             // it.
             this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTbaTbtOrg, szSql, strEtatBudgetArg.strArg);

            if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
                bFin = false;
                bool bPremEnreg = true;
                // Runs once before the first group; Tgi10 keeps the running group values in the
                // structure.
                this.ClassesDAO.Tgi10.RazElementsGroupByTbt(ref strEtatBudgetArg);
                while (!bFin)
                {
                    if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                    {
                        if (bPremEnreg)
                        {
                            bPremEnreg = false;
                            // The first row sets the group keys. Unlike the to-plan loop below, no
                            // Cumul call follows Init here.
                            this.ClassesDAO.Tgi10.InitCpteursFromTbtPlan(ref strEtatBudgetArg, "TAG");
                        }

                        // The cursor moves ahead before the test. On a break, the accumulated
                        // group is written and restarted from the new row. Otherwise the new row
                        // is added to the totals. At EOF the last group is written.
                        strEtatBudgetArg.rcdTbaTbtOrg.MoveNext();
                        if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                        {
                            
                                // A true result starts a new group, while a false one folds the
                                // row into the current totals.
                                if (this.ClassesDAO.Tgi10.bTestAjoutHeureDebFinFromTbt(ref strEtatBudgetArg, "TAG"))
                                {
                                   
                                    this.ClassesDAO.Tgi10.AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                                    this.ClassesDAO.Tgi10.InitCpteursFromTbtPlan(ref strEtatBudgetArg, "TAG");
                                }
                                else
                                {
                                    this.ClassesDAO.Tgi10.CumulNbrHeuresFromTbtPlan(ref strEtatBudgetArg, "TAG");
                                }
                        }
                        else
                        {
                            this.ClassesDAO.Tgi10.AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                        }
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }

            // Only the source is closed here, because this method never opens or closes a
            // destination recordset itself.
            strEtatBudgetArg.rcdTbaTbtOrg.Close();

        }

       /// <summary>
       /// This is the still-to-plan counterpart, built from viewEtatsBudgets16 with the bag date
       /// filter and grouped by month with the "BAG" key.
       /// </summary>
       public void RemplirEtatsTempBudgAct03APlanifierWithBag(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
       {
           bool bFin;
           string szSql;
           string szSqlAjouteSelect;
           // This reuses this class's budget clause in its bag form, so the dates are tested on
           // bagDateActivite and no product filter is applied.
           szSqlAjouteSelect = this.szRenvClauseWhereTempBudgAct12(ref strEtatBudgetArg, true, false);
           this.ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
           szSql = "Select * From viewEtatsBudgets16";
           szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where"
                   + Microsoft.VisualBasic.Strings.Space(1);
           // The filters come first and the month test last, so the Tgi10 Order By can be appended
           // straight after the month test.
           if (Microsoft.VisualBasic.Strings.Len(szSqlAjouteSelect) > 0)
           {

               szSql += szSqlAjouteSelect;
               szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And"
                   + Microsoft.VisualBasic.Strings.Space(1);
           }
           // As with the planned version, only the month number is compared, not the year.
           szSql = szSql + "Month(bagDateActivite) = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.vlMois, false);
           szSql += this.ClassesDAO.Tgi10.szRenvOrderByForRuptTbt(ref strEtatBudgetArg, "BAG");
           this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTbaTbtOrg, szSql, strEtatBudgetArg.strArg);

           if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0)
           {
               strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
               bFin = false;
               bool bPremEnreg = true;
               // Runs once before the first group, as in the planned variant.
               this.ClassesDAO.Tgi10.RazElementsGroupByTbt(ref strEtatBudgetArg);
               while (!bFin)
               {
                   if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                   {
                       if (bPremEnreg)
                       {
                           bPremEnreg = false;
                           // In this loop every row is added to the totals explicitly, including
                           // the first row of each group right after its keys are initialised.
                           this.ClassesDAO.Tgi10.InitCpteursFromTbtAPlanifier(ref strEtatBudgetArg, "BAG");
                           // false is passed to the cumulation on every call in this method.
                           this.ClassesDAO.Tgi10.CumulNbrHeuresFromTbtAPlanifier(ref strEtatBudgetArg,false);
                       }

                       strEtatBudgetArg.rcdTbaTbtOrg.MoveNext();
                       if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                       {

                           // This is the same Tgi10 break test as the planned loop but with the
                           // BAG key, which also chose the ordering appended to the query.
                           if (this.ClassesDAO.Tgi10.bTestAjoutHeureDebFinFromTbt(ref strEtatBudgetArg, "BAG"))
                           {

                               this.ClassesDAO.Tgi10.AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                               this.ClassesDAO.Tgi10.InitCpteursFromTbtAPlanifier(ref strEtatBudgetArg, "BAG");
                               this.ClassesDAO.Tgi10.CumulNbrHeuresFromTbtAPlanifier(ref strEtatBudgetArg, false);
                           }
                           else
                           {
                               this.ClassesDAO.Tgi10.CumulNbrHeuresFromTbtAPlanifier(ref strEtatBudgetArg, false);
                           }
                       }
                       else
                       {
                           // At EOF the group in progress, which already holds every row read, is
                           // written once.
                           this.ClassesDAO.Tgi10.AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                       }
                       // The progress display is called once per row read, while any refresh
                       // interval is left to Tgi10.
                       this.ClassesDAO.Tgi10.AffCpteurRemplirTbt(ref strEtatBudgetArg);
                   }
                   else
                   {
                       bFin = true;
                   }
               }
           }

           // As in the planned variant, only the source recordset is closed here.
           strEtatBudgetArg.rcdTbaTbtOrg.Close();
       }
    }
}
