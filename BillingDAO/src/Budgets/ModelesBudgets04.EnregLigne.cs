/*
 * Saves one edited row of a global budget grid into the TempBudgAct08 work table by building SQL
 * text and running it through ADO. bTesterOneLineForForBudgetGlobalMod01 is the public entry
 * point. It copies the grid row into strOneLineModPriberelGlob, decides whether the row needs
 * saving, validates it, and then calls EnregOneLineInTbeForBudgetGlobalMod01. That method opens
 * the connection and, when the row has no vlNoEnregCmb yet, first calls
 * InsertOneLineInTbeForBudgetGlobalMod01. It then updates the row's minutes, runs a stored
 * procedure chosen by grid type, re-reads the saved row and pushes the values back to the grid.
 * The insert relies on the connection the save method opened, and all three share the ref
 * structures, so record numbers set in one step feed the next.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

using Microsoft.VisualBasic;
using ADODB;


namespace BillingDAO.Budgets
{
    public partial class ModelesBudgets04

    {
       /* -------------------------------------------------------------------  */
        /* procedure    : InsertOneLineInTbeForBudgetGlobalMod01                           */
        /* but          : Execute une instruction SQL                           */
        /* -------------------------------------------------------------------  */ 
        private void InsertOneLineInTbeForBudgetGlobalMod01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        { string szQryWhere;

          // Reads back the highest record number once the insert and the month update have run; it
          // is closed before the optional procedure call.
          ADODB.Recordset recTemp;

          string szReq; 
        
          recTemp = new ADODB.Recordset();

          // The same filter is reused by the insert's source Select, the Update and the final Max
          // read, so all three work on the same set of rows. It is built from the record number
          // held before the insert, with both trailing flags true. Because it is placed right
          // after a table name and the Update appends " And ..." to it, it has to form a complete
          // Where condition on its own.
          szQryWhere = ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strModeleBudgetArg.strArg, strModeleBudgetArg.szCodeAppliForPriberelGlob, strGestionModeleArg.strMof.vszMofCodeModele, 1, strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe, true, true);
 
          // Inserts one new row. Its identity columns come from the caller, and its 48
          // month-number columns copy the highest value already present in the filtered rows.
          szReq  = "Insert Into TempBudgAct08 (tbeNoPoste, tbeNoEnreg, "; 

          szReq += "tbeCodeDossier, tbeCodeApplication, "; 

          szReq += "tbeNoEnregMis, tbeCodeCollabo, "; 

          szReq += "tbeNoMois01, tbeNoMois02, tbeNoMois03, tbeNoMois04, "; 

          szReq += "tbeNoMois05, tbeNoMois06, tbeNoMois07, tbeNoMois08, "; 

          szReq += "tbeNoMois09, tbeNoMois10, tbeNoMois11, tbeNoMois12, "; 

          szReq += "tbeNoMois13, tbeNoMois14, tbeNoMois15, tbeNoMois16, "; 

          szReq += "tbeNoMois17, tbeNoMois18, tbeNoMois19, tbeNoMois20, "; 

          szReq += "tbeNoMois21, tbeNoMois22, tbeNoMois23, tbeNoMois24, "; 

          szReq += "tbeNoMois25, tbeNoMois26, tbeNoMois27, tbeNoMois28, "; 

          szReq += "tbeNoMois29, tbeNoMois30, tbeNoMois31, tbeNoMois32, "; 

          szReq += "tbeNoMois33, tbeNoMois34, tbeNoMois35, tbeNoMois36, "; 

          szReq += "tbeNoMois37, tbeNoMois38, tbeNoMois39, tbeNoMois40, "; 

          szReq += "tbeNoMois41, tbeNoMois42, tbeNoMois43, tbeNoMois44, "; 

          szReq += "tbeNoMois45, tbeNoMois46, tbeNoMois47, tbeNoMois48) "; 

          // An aggregate Select with no Group By returns exactly one row even when the filter
          // matches nothing, so every call inserts exactly one row.
          szReq += "(Select ";

          // The value helpers get true for each value followed by another column and false for the
          // last one, which keeps the list comma-separated. The user id fills tbeNoPoste.
          szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), true);  

          // Next record number. With no matching rows, Max is NULL, IsNull turns it into 0 and the
          // new row gets 1. With rows numbered up to 3, the new row gets 4.
          szReq += "IsNull(Max(tbeNoEnreg), 0) + 1, ";

          // The model code fills tbeCodeDossier; the application code that follows fills
          // tbeCodeApplication.
          szReq += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);

          szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.szCodeAppliForPriberelGlob, true);

          // tbeNoEnregMis is fixed at 1, the same 1 that is passed to the filter builder and to
          // the procedure at the end.
          szReq += ClassesDAO.Library.szRenvNbreSQLInteger(1, true);

          szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew, true);

          // Each month number is the Max over the filtered rows. For a first row they are all
          // NULL, and the procedure at the end runs only in that case.
          szReq += "Max(tbeNoMois01), Max(tbeNoMois02), Max(tbeNoMois03), Max(tbeNoMois04), "; 

          szReq += "Max(tbeNoMois05), Max(tbeNoMois06), Max(tbeNoMois07), Max(tbeNoMois08), "; 

          szReq += "Max(tbeNoMois09), Max(tbeNoMois10), Max(tbeNoMois11), Max(tbeNoMois12), "; 

          szReq += "Max(tbeNoMois13), Max(tbeNoMois14), Max(tbeNoMois15), Max(tbeNoMois16), "; 

          szReq += "Max(tbeNoMois17), Max(tbeNoMois18), Max(tbeNoMois19), Max(tbeNoMois20), "; 

          szReq += "Max(tbeNoMois21), Max(tbeNoMois22), Max(tbeNoMois23), Max(tbeNoMois24), "; 

          szReq += "Max(tbeNoMois25), Max(tbeNoMois26), Max(tbeNoMois27), Max(tbeNoMois28), "; 

          szReq += "Max(tbeNoMois29), Max(tbeNoMois30), Max(tbeNoMois31), Max(tbeNoMois32), "; 

          szReq += "Max(tbeNoMois33), Max(tbeNoMois34), Max(tbeNoMois35), Max(tbeNoMois36), "; 

          szReq += "Max(tbeNoMois37), Max(tbeNoMois38), Max(tbeNoMois39), Max(tbeNoMois40), "; 

          szReq += "Max(tbeNoMois41), Max(tbeNoMois42), Max(tbeNoMois43), Max(tbeNoMois44), "; 

          szReq += "Max(tbeNoMois45), Max(tbeNoMois46), Max(tbeNoMois47), Max(tbeNoMois48) "; 

          // Both the source rows and the target are TempBudgAct08, so the new row's values come
          // from rows already in the work table for this filter.
          szReq += "From TempBudgAct08 " + szQryWhere;

          szReq += ")";

          // Runs on the strTbaSql connection that the caller already opened; this method neither
          // opens nor closes it.
          ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strModeleBudgetArg.strArg.strTbaSql);

          // Copies all 48 tbeMois values from the view onto the filtered rows. Rows are matched on
          // poste, dossier, application and tbeNoEnregMis, so the row just inserted receives them
          // along with the others under the same filter.
          szReq = "Update TempBudgAct08 Set ";

          szReq += "TempBudgAct08.tbeMois01 = Tbe01.MaxTbeMois01, "; 
          
          szReq += "TempBudgAct08.tbeMois02 = Tbe01.MaxTbeMois02, "; 

          szReq += "TempBudgAct08.tbeMois03 = Tbe01.MaxTbeMois03, "; 

          szReq += "TempBudgAct08.tbeMois04 = Tbe01.MaxTbeMois04, "; 

          szReq += "TempBudgAct08.tbeMois05 = Tbe01.MaxTbeMois05, "; 

          szReq += "TempBudgAct08.tbeMois06 = Tbe01.MaxTbeMois06, "; 

          szReq += "TempBudgAct08.tbeMois07 = Tbe01.MaxTbeMois07, "; 

          szReq += "TempBudgAct08.tbeMois08 = Tbe01.MaxTbeMois08, "; 

          szReq += "TempBudgAct08.tbeMois09 = Tbe01.MaxTbeMois09, "; 

          szReq += "TempBudgAct08.tbeMois10 = Tbe01.MaxTbeMois10, "; 

          szReq += "TempBudgAct08.tbeMois11 = Tbe01.MaxTbeMois11, "; 

          szReq += "TempBudgAct08.tbeMois12 = Tbe01.MaxTbeMois12, "; 

          szReq += "TempBudgAct08.tbeMois13 = Tbe01.MaxTbeMois13, "; 

          szReq += "TempBudgAct08.tbeMois14 = Tbe01.MaxTbeMois14, "; 

          szReq += "TempBudgAct08.tbeMois15 = Tbe01.MaxTbeMois15, "; 

          szReq += "TempBudgAct08.tbeMois16 = Tbe01.MaxTbeMois16, "; 

          szReq += "TempBudgAct08.tbeMois17 = Tbe01.MaxTbeMois17, "; 

          szReq += "TempBudgAct08.tbeMois18 = Tbe01.MaxTbeMois18, "; 

          szReq += "TempBudgAct08.tbeMois19 = Tbe01.MaxTbeMois19, "; 

          szReq += "TempBudgAct08.tbeMois20 = Tbe01.MaxTbeMois20, "; 

          szReq += "TempBudgAct08.tbeMois21 = Tbe01.MaxTbeMois21, "; 

          szReq += "TempBudgAct08.tbeMois22 = Tbe01.MaxTbeMois22, "; 

          szReq += "TempBudgAct08.tbeMois23 = Tbe01.MaxTbeMois23, "; 

          szReq += "TempBudgAct08.tbeMois24 = Tbe01.MaxTbeMois24, "; 

          szReq += "TempBudgAct08.tbeMois25 = Tbe01.MaxTbeMois25, "; 

          szReq += "TempBudgAct08.tbeMois26 = Tbe01.MaxTbeMois26, "; 

          szReq += "TempBudgAct08.tbeMois27 = Tbe01.MaxTbeMois27, "; 

          szReq += "TempBudgAct08.tbeMois28 = Tbe01.MaxTbeMois28, "; 

          szReq += "TempBudgAct08.tbeMois29 = Tbe01.MaxTbeMois29, "; 

          szReq += "TempBudgAct08.tbeMois30 = Tbe01.MaxTbeMois30, "; 

          szReq += "TempBudgAct08.tbeMois31 = Tbe01.MaxTbeMois31, "; 

          szReq += "TempBudgAct08.tbeMois32 = Tbe01.MaxTbeMois32, "; 

          szReq += "TempBudgAct08.tbeMois33 = Tbe01.MaxTbeMois33, "; 

          szReq += "TempBudgAct08.tbeMois34 = Tbe01.MaxTbeMois34, "; 

          szReq += "TempBudgAct08.tbeMois35 = Tbe01.MaxTbeMois35, "; 
          
          szReq += "TempBudgAct08.tbeMois36 = Tbe01.MaxTbeMois36, "; 

          szReq += "TempBudgAct08.tbeMois37 = Tbe01.MaxTbeMois37, "; 

          szReq += "TempBudgAct08.tbeMois38 = Tbe01.MaxTbeMois38, "; 

          szReq += "TempBudgAct08.tbeMois39 = Tbe01.MaxTbeMois39, "; 

          szReq += "TempBudgAct08.tbeMois40 = Tbe01.MaxTbeMois40, "; 

          szReq += "TempBudgAct08.tbeMois41 = Tbe01.MaxTbeMois41, "; 

          szReq += "TempBudgAct08.tbeMois42 = Tbe01.MaxTbeMois42, "; 

          szReq += "TempBudgAct08.tbeMois43 = Tbe01.MaxTbeMois43, "; 

          szReq += "TempBudgAct08.tbeMois44 = Tbe01.MaxTbeMois44, "; 

          szReq += "TempBudgAct08.tbeMois45 = Tbe01.MaxTbeMois45, "; 

          szReq += "TempBudgAct08.tbeMois46 = Tbe01.MaxTbeMois46, "; 

          szReq += "TempBudgAct08.tbeMois47 = Tbe01.MaxTbeMois47, "; 

          szReq += "TempBudgAct08.tbeMois48 = Tbe01.MaxTbeMois48 "; 



          // Uses the SQL Server Update ... From form: the view is joined under the alias Tbe01,
          // and the conditions below link it to the target table.
          szReq += "From TempBudgAct08, viewTempBudgAct08_01 As Tbe01 ";

          szReq += szQryWhere;

          // The leading space and " And " join these four key comparisons onto the conditions
          // already in the filter.
          szReq += " And TempBudgAct08.tbeNoPoste = Tbe01.tbeNoPoste And "; 

          szReq += "TempBudgAct08.tbeCodeDossier = Tbe01.tbeCodeDossier And "; 

          szReq += "TempBudgAct08.tbeCodeApplication = Tbe01.tbeCodeApplication And ";
          
          szReq += "TempBudgAct08.tbeNoEnregMis = Tbe01.tbeNoEnregMis";

          ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strModeleBudgetArg.strArg.strTbaSql);

          // Reads the highest tbeNoEnreg under the same filter. The caller's Update and procedure
          // call then address that record number.
          szReq = "Select Max(tbeNoEnreg) As MaxTbeNoEnreg001 From TempBudgAct08 " + szQryWhere;

          ClassesDAO.LibraryBdd.OpenRecordSetADODB(recTemp, szReq, strModeleBudgetArg.strArg);

          // When no row comes back, vlNoEnregTbe keeps the value it had before this method ran.
          if (recTemp.RecordCount > 0)
          {
              recTemp.MoveFirst();

              // The value is written through the ref structure, so it reaches
              // EnregOneLineInTbeForBudgetGlobalMod01 for its Update and procedure call.
              strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(recTemp, "MaxTbeNoEnreg001");
          }

          recTemp.Close();
         
          // Only record number 1, the first row under this model and application, triggers the
          // procedure; numbers 2 and above skip it.
          if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe) == 1)
          {
              szReq  = "EXECUTE procGIRenseignerNoMoisTbeWithTba ";

              szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), true);

              szReq += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);

              szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.szCodeAppliForPriberelGlob, true);

              // The last parameter gets false so no separator follows it. The 1 matches the fixed
              // tbeNoEnregMis used above.
              szReq += ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

              ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strModeleBudgetArg.strArg.strTbaSql);
          }
        }

        /* -------------------------------------------------------------------  */
        /* procedure    : EnregOneLineInTbeForBudgetGlobalMod01                           */
        /* but          : Enregistrer une ligne du budget global                */
        /* -------------------------------------------------------------------  */ 
       private void EnregOneLineInTbeForBudgetGlobalMod01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {   
            string szReq;

            // Receives the saved row when it is read back after the update and the procedure.
            ADODB.Recordset recTemp = new ADODB.Recordset();

            // Opens the strTbaSql connection used by every statement here and in the insert
            // method. It is closed again only after the read-back near the end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3);

            // A zero vlNoEnregCmb means no row has been stored yet (this field is filled only by
            // the read-back below), so a TempBudgAct08 row is created first. The insert also sets
            // vlNoEnregTbe, which the Update below needs in order to target that new row.
            if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb) == 0)
            {
                InsertOneLineInTbeForBudgetGlobalMod01(ref strModeleBudgetArg, ref strGestionModeleArg);            
            }

            // Writes the new collaborator, the 48 monthly minute values, their total and
            // tbeQuantieme from the structure's New fields onto the row selected by vlNoEnregTbe.
            szReq = "Update TempBudgAct08 Set ";   

            szReq += "tbeCodeCollabo = ";

            szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew, true);
            
            szReq += "tbeNbreMinutes01 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew01, true);
 
            szReq += "tbeNbreMinutes02 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew02, true);

            szReq += "tbeNbreMinutes03 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew03, true);

            szReq += "tbeNbreMinutes04 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew04, true);

            szReq += "tbeNbreMinutes05 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew05, true);

            szReq += "tbeNbreMinutes06 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew06, true);

            szReq += "tbeNbreMinutes07 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew07, true);

            szReq += "tbeNbreMinutes08 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew08, true);

            szReq += "tbeNbreMinutes09 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew09, true);

            szReq += "tbeNbreMinutes10 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew10, true);

            szReq += "tbeNbreMinutes11 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew11, true);

            szReq += "tbeNbreMinutes12 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew12, true);

            szReq += "tbeNbreMinutes13 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew13, true);

            szReq += "tbeNbreMinutes14 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew14, true);

            szReq += "tbeNbreMinutes15 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew15, true);

            szReq += "tbeNbreMinutes16 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew16, true);

            szReq += "tbeNbreMinutes17 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew17, true);

            szReq += "tbeNbreMinutes18 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew18, true);

            szReq += "tbeNbreMinutes19 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew19, true);

            szReq += "tbeNbreMinutes20 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew20, true);

            szReq += "tbeNbreMinutes21 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew21, true);

            szReq += "tbeNbreMinutes22 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew22, true);

            szReq += "tbeNbreMinutes23 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew23, true);

            szReq += "tbeNbreMinutes24 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew24, true);

            szReq += "tbeNbreMinutes25 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew25, true);

            szReq += "tbeNbreMinutes26 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew26, true);

            szReq += "tbeNbreMinutes27 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew27, true);

            szReq += "tbeNbreMinutes28 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew28, true);

            szReq += "tbeNbreMinutes29 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew29, true);

            szReq += "tbeNbreMinutes30 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew30, true);

            szReq += "tbeNbreMinutes31 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew31, true);

            szReq += "tbeNbreMinutes32 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew32, true);

            szReq += "tbeNbreMinutes33 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew33, true);

            szReq += "tbeNbreMinutes34 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew34, true);

            szReq += "tbeNbreMinutes35 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew35, true);

            szReq += "tbeNbreMinutes36 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew36, true);

            szReq += "tbeNbreMinutes37 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew37, true);

            szReq += "tbeNbreMinutes38 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew38, true);

            szReq += "tbeNbreMinutes39 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew39, true);

            szReq += "tbeNbreMinutes40 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew40, true);

            szReq += "tbeNbreMinutes41 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew41, true);

            szReq += "tbeNbreMinutes42 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew42, true);

            szReq += "tbeNbreMinutes43 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew43, true);

            szReq += "tbeNbreMinutes44 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew44, true);

            szReq += "tbeNbreMinutes45 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew45, true);

            szReq += "tbeNbreMinutes46 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew46, true);

            szReq += "tbeNbreMinutes47 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew47, true);

            szReq += "tbeNbreMinutes48 = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew48, true);

            // The total is written exactly as the structure holds it; it is not summed here from
            // the 48 month values.
            szReq += "tbeNbreMinutesTotal = "; 

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew, true);

            szReq += "tbeQuantieme = ";

            // Gets false because this is the last Set item; the filter text is appended directly
            // after it.
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew, false);

            // Built with both flags false, unlike the insert method's true, true. It uses
            // vlNoEnregTbe as updated by any insert above.
            szReq += ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strModeleBudgetArg.strArg, strModeleBudgetArg.szCodeAppliForPriberelGlob, strGestionModeleArg.strMof.vszMofCodeModele, 1, strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe, false, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strModeleBudgetArg.strArg.strTbaSql);

            // The follow-up procedure depends on the grid kind: one procedure for
            // clGrdBudgetGlobalPriberel and another for clGrdBudgetGlobalLettMiss.
            switch(strModeleBudgetArg.enumTypeGridForModele)
            {
                case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
                    szReq = "EXECUTE procGIAfterModifTbeOnUpdateInsertForMog "; 
                    break;

                case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                    szReq = "EXECUTE procGIAfterModifTbeOnUpdateInsertForMol ";
                    break;

                default:
                    szReq = "";
                    break;
            }

            // The parameters are the user id, model code, application code and the row's record
            // number, the same keys that selected the row in the Update.
            szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), true);

            szReq += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);

            szReq += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.szCodeAppliForPriberelGlob, true);

            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strModeleBudgetArg.strArg.strTbaSql);

            // Re-reads the line after the Update and the procedure have run, passing false to the
            // query builder.
            szReq = szRenvQryForTableauGeneriqueForModelePriberelDetForModele(ref strModeleBudgetArg, ref strGestionModeleArg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(recTemp, szReq, strModeleBudgetArg.strArg);

            if (recTemp.RecordCount > 0)
            {
                recTemp.MoveFirst();

                // The stored total replaces the one in the structure, so the grid shows the value
                // held in the table after the procedure ran.
                strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(recTemp, "tbeNbreMinutesTotal");

                // tbeNoEnregBua becomes vlNoEnregCmb. Once it is non-zero, later saves of this row
                // skip the insert and only update.
                strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(recTemp, "tbeNoEnregBua");
            }

            recTemp.Close();

            // Closes the connection opened at the start of this method, after the recordset that
            // used it has been closed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);

            // The New values become the old ones, so the structure's baseline matches what was
            // just written and re-read.
            SetNewValuesToOldValuesOnStruOneLineModPriberelGlob(ref strModeleBudgetArg.strOneLineModPriberelGlob);

            // Writes the structure, including the re-read total and vlNoEnregCmb, back onto grid
            // row lRowIndexArg.
            TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg); 
            
        } 

        /* -------------------------------------------------------------------  */
        /* procedure    : bTesterOneLineForForBudgetGlobalMod01                 */
        /* but          : Tester puis enregistrer une ligne modifiée du budget  */
        /*                global.                                               */  
        /* -------------------------------------------------------------------  */
       public bool bTesterOneLineForForBudgetGlobalMod01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, bool bDialogMessArg)
        {  bool bRet = true;

          // Set when the row must be saved: either its values changed or it has never been stored.
          bool bEnreg = false;

          // Fills strOneLineModPriberelGlob from grid row lRowIndexArg; the change test and the
          // validation below both read this copy.
          TransfertOneLineOnStruOneLineModelePriberelGlobDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
          
            if (bLigneModifieeForModelePriberelGlobDataGrid(ref strModeleBudgetArg.strOneLineModPriberelGlob))
            {
                bEnreg = true;
            }

            else if(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb) == 0)
            {
                // A row that was never stored (vlNoEnregCmb zero) is saved even without edits,
                // which creates its TempBudgAct08 row.
                bEnreg = true;
            }

            if (bEnreg)
            {
                // bDialogMessArg is passed on to the validator. A false result stops the save and
                // becomes this method's return value.
                bRet = bTesterDatasPriberelGlobalPriberelGlobMod01(ref strModeleBudgetArg.strOneLineModPriberelGlob, ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, bDialogMessArg);

                if (bRet)
                {
                    // Runs only after validation succeeds, so an invalid row leaves the table and
                    // the grid row unchanged by this call.
                    EnregOneLineInTbeForBudgetGlobalMod01( ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                }
            }

            // Returns true when nothing needed saving, or when the row passed validation and was
            // saved; it returns false only when validation failed.
            return bRet;
        }

    }
} 
