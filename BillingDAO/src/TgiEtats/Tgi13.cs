/*
 * Builds the vintage (millesime) part of several SQL WHERE strings for one report filter by
 * appending conditions to the strings held in the filter structure's strWhSof member. The small
 * helpers format a column reference plus operator, either as a bracketed "[table].[field] op "
 * pair or wrapped in IsNull(table.field, 0). CreeQryWhereFrmSofMillesime reads the mission
 * filter's vintage mode and values, sets the single-vintage flag and, for each non-null bound,
 * adds the same condition to seven WHERE strings, each aimed at its own table or view. All changes
 * go through the ref parameter, so the caller's filter holds the extended clauses afterwards.
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using LanvaFen.Tools;


#region ETAT Tgi13

namespace BillingDAO.TgiEtats
{
  /// <summary>
  /// 
  /// Tgi13
  /// 
  /// </summary>

  public partial class Tgi13
  {

    #region Proprietes


    #region ArgumentsDAO
    
    /// <summary>
    /// Argument set handed in by the constructor and also passed on to RenvQrySelectCtrl01, so both
    /// objects work from the same instance.
    /// </summary>
    private ArgumentsDAO ArgumentsDAO { get; set; }

    #endregion

    #region ClassesDAO
    
    /// <summary>
    /// Shared DAO services; the code below uses its CopyLibrary for null tests and its Library for
    /// joining clauses and formatting SQL values.
    /// </summary>
    private ClassesDAO ClassesDAO { get; set; }

    #endregion

    #region RenvQrySelectCtrl01

    /// <summary>
    /// Helper object built in the constructor from the same two arguments this class receives.
    /// </summary>
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

    #endregion
    

    #endregion





    #region Cycle de vie


    #region Tgi13


    /// <summary>
    /// 
    /// Tgi13
    /// 
    /// </summary>

    public Tgi13(ArgumentsDAO myArgumentsDAO,
                 ClassesDAO myClassesDAO)
    {
      // Both references are stored as given; the constructor does no null check, so a null
      // ClassesDAO only fails later, when CreeQryWhereFrmSofMillesime first reaches
      // ClassesDAO.CopyLibrary.
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
      // Created last, from the constructor arguments rather than the properties, though both refer
      // to the same objects at this point.
      RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
    }

    #endregion



    #endregion








    #region Code application


    #region szChampQryFrmSofBalLiv


    /// <summary>
    /// 
    /// szChampQryFrmSofBalLiv
    /// 
    /// </summary>

    private string szChampQryFrmSofBalLiv
            (
              ref StruFiltrePrcp01 strFiltrePrcp01Arg,
              string szFieldArg,
              string szOpArg
            )
    {
      // The table name comes from strWhSof.szNomTableWhSof, so the result depends on the filter
      // already naming its main table; both names are wrapped in square brackets.
      string tzReturn = "[" + strFiltrePrcp01Arg.strWhSof.szNomTableWhSof + "]" + ".";
      // For field misCodeMillesime, operator "=" and a table name T, the result is
      // "[T].[misCodeMillesime] = ", with a trailing space so the caller can concatenate the
      // formatted value directly.
      tzReturn = tzReturn + "[" + szFieldArg + "]" + Strings.Space(1) + szOpArg + Strings.Space(1);
      return tzReturn;
    }

    #endregion


    #region szChampQryFrmSofBalLivWithTableName


    /// <summary>
    /// 
    /// szChampQryFrmSofBalLivWithTableName
    /// 
    /// </summary>

    private string szChampQryFrmSofBalLivWithTableName
            (
              ref StruFiltrePrcp01 strFiltrePrcp01Arg,
              string szTableNameArg,
              string szFieldArg,
              string szOpArg
            )
    {
      // Same output shape as szChampQryFrmSofBalLiv, but the table name is taken from
      // szTableNameArg; the filter argument plays no part in the result.
      string tzReturn = "[" + szTableNameArg + "]" + ".";
      tzReturn = tzReturn + "[" + szFieldArg + "]" + Strings.Space(1) + szOpArg + Strings.Space(1);
      return tzReturn;
    }

    #endregion


    #region szChampQryFrmSofBalLivWithNz


    /// <summary>
    /// 
    /// szChampQryFrmSofBalLivWithNz
    /// 
    /// </summary>

    private string szChampQryFrmSofBalLivWithNz
            (
              ref StruFiltrePrcp01 strFiltrePrcp01Arg,
              string szFieldArg,
              string szOpArg
            )
    {
      // Unlike the bracketed helpers, the table and field names are inserted without square
      // brackets, so names that need quoting must arrive already quoted.
      string tzReturn = "IsNull(" + strFiltrePrcp01Arg.strWhSof.szNomTableWhSof + "." ;
      // With table T, field F and operator ">=", this yields "IsNull(T.F, 0) >= ", so a NULL
      // column compares as zero instead of dropping the row from the comparison.
      tzReturn = tzReturn + szFieldArg + ", 0) " + szOpArg + Strings.Space(1);
      return tzReturn;
    }

    #endregion


    #region szChampQryFrmSofBalLivWithNzAndTable


    /// <summary>
    /// 
    /// szChampQryFrmSofBalLivWithNzAndTable
    /// 
    /// </summary>

    private string szChampQryFrmSofBalLivWithNzAndTable
            (
              ref StruFiltrePrcp01 strFiltrePrcp01Arg,
              string szTableNameArg,
              string szFieldArg,
              string szOpArg
            )
    {
      // Same IsNull form as szChampQryFrmSofBalLivWithNz, but the table is taken from
      // szTableNameArg rather than from the filter structure.
      string tzReturn = "IsNull(" + szTableNameArg + ".";
      tzReturn = tzReturn + szFieldArg + ", 0) " + szOpArg + Strings.Space(1);
      return tzReturn;
    }

    #endregion


    #region CreeQryWhereFrmSofMillesime


    /// <summary>
    /// 
    /// CreeQryWhereFrmSofMillesime
    /// 
    /// </summary>

    private void CreeQryWhereFrmSofMillesime
            (
              ref StruFiltrePrcp01 strFiltrePrcp01Arg
            )
    {
      // Nothing is appended unless strWhSof is marked bOk and a vintage mode has been chosen;
      // otherwise every WHERE string and bMillesimeOne are left unchanged.
      if (strFiltrePrcp01Arg.strWhSof.bOk &&
          (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime)))
      {
        // The mode selects the kind of condition: 2 adds equality to one value, 3 adds lower
        // and/or upper bounds, and any other value adds nothing.
        switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime)
        {
          // Single-vintage mode: the same equality test is added to all seven WHERE strings, so
          // every sub-query of the report filters on the same vintage.
          case 2:
            // The flag is set before the value is tested, so it is true in mode 2 even when no
            // vintage value was supplied and no clause is added.
            strFiltrePrcp01Arg.strWhSof.bMillesimeOne = true;
            // An empty vintage value leaves the WHERE strings unchanged; only the flag above
            // records the mode.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull
                                          (
                                            strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm
                                          )
                )
            {
              // Called on each WHERE string just before a condition is concatenated to it; the
              // string is passed by ref so the call can change it in place before the append.
              ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
              // The condition on the main table goes through szChampQryFrmSofBalLiv, while the six
              // strings that follow hard-code their table names; both forms produce
              // "[table].[misCodeMillesime] = " followed by the value as formatted by
              // szRenvChaineSQL.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                                                            szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCodeMillesime", "=") +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm,
                                                              false
                                                            );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss
                                );
              // The mission-level string filters on the column of reqSofGrdLivreMiss01; the table
              // name must match the source used in the query that receives szWhereSqlMiss.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                                                           "[" + "reqSofGrdLivreMiss01" + "]" + ".[" + "misCodeMillesime" + "]" + " = " +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl
                                );
              // The same equality on reqSofGrdLivreColl01, for the string held in szWhereSqlColl.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                                                           "[" + "reqSofGrdLivreColl01" + "]" + ".[" + "misCodeMillesime" + "]" + " = " +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd
                                );
              // The production string filters on the Production table's misCodeMillesime column.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                                                           "[" + "Production" + "]" + ".[" + "misCodeMillesime" + "]" + " = " +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12
                                );
              // szWhereSqlBal12 filters on the Missions table, so the query using it must expose a
              // table or alias named Missions.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +
                                                            "[" + "Missions" + "]" + ".[" + "misCodeMillesime" + "]" + " = " +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm,
                                                              false
                                                            );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03
                                );
              // szWhereSqlBal03 filters on the view viewEtatsTeb01.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +

                                                            "[" + "viewEtatsTeb01" + "]" + ".[" + "misCodeMillesime" + "]" + " = " +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm,
                                                              false
                                                            );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10
                                );
              // szWhereSqlBal10 filters on LignesFactures; this is the last of the seven strings
              // extended in mode 2.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +
                                                            "[" + "LignesFactures" + "]" + ".[" + "misCodeMillesime" + "]" + " = " +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm,
                                                              false
                                                            );
            }
            // Mode 2 never looks at the range bounds, so start and end values left over from an
            // earlier range choice are ignored.
            break;
          // Range mode: start and end are tested separately, so supplying only one of them gives
          // an open-ended range on that side.
          case 3:
            // Cleared before the bounds are checked, so it is false in mode 3 even when neither
            // bound is supplied.
            strFiltrePrcp01Arg.strWhSof.bMillesimeOne = false;
            // Lower bound: if a start vintage is present, ">=" conditions are added to all seven
            // strings.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull
                                          (
                                            strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm
                                          )
                )
            {
              // On the main table the operator goes through szChampQryFrmSofBalLiv with ">=",
              // giving "[T].[misCodeMillesime] >= " followed by the formatted start value.
              ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                                                          szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCodeMillesime", ">=") +                                                          
                                                          ClassesDAO.Library.szRenvChaineSQL
                                                          (
                                                            strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm,
                                                            false
                                                          );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss
                                );
              // The hard-coded fragments build " >=" plus one space, matching the spacing of the
              // helper output, so every string ends up with "] >= value".
              strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                                                           "[" + "reqSofGrdLivreMiss01" + "]" + ".[" + "misCodeMillesime" + "]" + " >=" + Strings.Space(1) +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                                                           "[" + "reqSofGrdLivreColl01" + "]" + ".[" + "misCodeMillesime" + "]" + " >=" + Strings.Space(1) +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                                                           "[" + "Production" + "]" + ".[" + "misCodeMillesime" + "]" + " >=" + Strings.Space(1) +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +
                                                            "[" + "Missions" + "]" + ".[" + "misCodeMillesime" + "]" + " >=" + Strings.Space(1) +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm,
                                                              false
                                                            );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                                                            "[" + "viewEtatsTeb01" + "]" + ".[" + "misCodeMillesime" + "]" + " >=" + Strings.Space(1) +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm,
                                                              false
                                                            );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +
                                                            "[" + "LignesFactures" + "]" + ".[" + "misCodeMillesime" + "]" + " >=" + Strings.Space(1) +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm,
                                                              false
                                                            );
            }
            // Upper bound, tested independently of the lower one: with both present each string
            // receives two conditions, for example ">= start" and then "<= end", each preceded by
            // its own AjoutAndSqlWhereFrm call.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull
                                          (
                                            strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm
                                          )
                )
            {
              // Runs after the lower-bound block, so when both bounds are given this appends to a
              // string that already holds the ">=" condition.
              ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
              // Both bounds use "<=" and ">=", so the range includes both end vintages; with equal
              // start and end it matches a single vintage, though bMillesimeOne stays false.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv = strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                                                          szChampQryFrmSofBalLiv(ref strFiltrePrcp01Arg, "misCodeMillesime", "<=") +
                                                          ClassesDAO.Library.szRenvChaineSQL
                                                          (
                                                            strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm,
                                                            false
                                                          );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss
                                );
              // The upper-bound fragments mirror the lower-bound ones, with "<=" in place of ">=",
              // across the same seven table and view names.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss = strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                                                           "[" + "reqSofGrdLivreMiss01" + "]" + ".[" + "misCodeMillesime" + "]" + " <=" + Strings.Space(1) +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlColl = strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                                                           "[" + "reqSofGrdLivreColl01" + "]" + ".[" + "misCodeMillesime" + "]" + " <=" + Strings.Space(1) +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlProd = strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                                                           "[" + "Production" + "]" + ".[" + "misCodeMillesime" + "]" + " <=" + Strings.Space(1) +
                                                           ClassesDAO.Library.szRenvChaineSQL
                                                           (
                                                             strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm,
                                                             false
                                                           );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal12 +
                                                            "[" + "Missions" + "]" + ".[" + "misCodeMillesime" + "]" + " <=" + Strings.Space(1) +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm,
                                                              false
                                                            );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03
                                );
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                                                            "[" + "viewEtatsTeb01" + "]" + ".[" + "misCodeMillesime" + "]" + " <=" + Strings.Space(1) +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm,
                                                              false
                                                            );
              ClassesDAO.Library.AjoutAndSqlWhereFrm
                                (
                                  ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10
                                );
              // Last of the seven upper-bound conditions; after it every WHERE string carries the
              // same range limits.
              strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 = strFiltrePrcp01Arg.strWhSof.szWhereSqlBal10 +
                                                            "[" + "LignesFactures" + "]" + ".[" + "misCodeMillesime" + "]" + " <=" + Strings.Space(1) +
                                                            ClassesDAO.Library.szRenvChaineSQL
                                                            (
                                                              strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm,
                                                              false
                                                            );            
            }
            break;
          // Any mode other than 2 or 3, including 0 or 1, leaves the filter as it was, including
          // bMillesimeOne.
          default:
            break;
        }
      }
    }

    #endregion


    #endregion


  }

}

#endregion
