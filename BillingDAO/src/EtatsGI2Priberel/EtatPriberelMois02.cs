/*
 * Totals the monthly cost, sale, decimal-hour and minute figures of TempBudgAct04 for the current
 * post and application, and writes them into report tables chosen by a table name and column
 * prefix held in the StruTbaTbq passed by ref. For each level, a grouped Sum query is opened on
 * the shared recordset rcdTpi. Each of its rows yields an annual total, a rupture where clause and
 * one UPDATE of the matching target rows. All steps share state only through that struct (group-by
 * list, where clauses, vlfTotAn or lTotAn, activity/product filter), so each setter must run
 * before the builder that reads it.
 */
using System;
using System.Runtime.InteropServices;
using ADODB;
using Microsoft.VisualBasic;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Fills the budget report tables from TempBudgAct04 for the current post and application. Four
    /// tables are filled: all items, activities only, planned products only, and a fourth whose
    /// figures are filled by EtatPriberelMois03. Each of the first three is totalled per month at
    /// grouping level 0 and at each grouping level that breaks.
    /// </summary>
    public class EtatPriberelMois02
    {
        #region Variables

        /// <summary>
        /// Arguments object given to the constructor and handed on to RenvQrySelectCtrl01; the
        /// query methods below take their connection and user data from strTbaTbqArg.strArg
        /// instead.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared libraries (Library, CopyLibrary, LibraryBdd). It also reaches
        /// the sibling report classes EtatPriberelMois01, EtatPriberelMois03 and EtatPriberel01,
        /// which this class calls for the base where clause, the minute totals, the fourth table
        /// and the report viewer.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Helper created in the constructor from the same two objects this instance receives.
        /// </summary>
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Only stores the shared objects; no query runs until
        /// LancerRenseignerTempBudgAct13WithTempBudgAct04 is called with a filled StruTbaTbq.
        /// </summary>
        public EtatPriberelMois02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Built here so that it works with the same ArgumentsDAO and ClassesDAO as this
            // instance.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #endregion
	
        #region Méthodes        
        
        //Fonction qui renvoie la requête update concernant les champs :
        //".PrixRevientTotal" des mois sur le TotAn sur tga
        //Attention, il faut avoir mis à jour les champs : Mois01PrixRevientTotalPlanNb, ...
        private string szQryUpdateFieldsMonthPrixRevientOnTga(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {
            // Builds only the SET list of an UPDATE; the caller puts "UPDATE table SET " in front
            // and the target where clause after it. Every month value is read from the current row
            // of rcdTpi, so the recordset must sit on the row being written.
            // RechSommeTotAnPrixRevientTotalOnTbq must have run on that same row, because
            // TotalGenPrixRevient takes vlfTotAn. Column names are the table prefix, the field
            // name, then "Niv" with the level number passed through szCompleteJMASMH with width 2.
            string szQryUpdateRetour = "";

            //Constantes
            string szNoLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            //Mettre à jour les champs nécessaires des tgb
            szQryUpdateRetour = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois01PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // Months 02 to 12 repeat the month 01 pattern. Each one reads the alias
            // SomMoisNNPrixRevientTotalPlanNb produced by szRenvQrySumFieldsPrixRevientTotalTbq,
            // so renaming an alias there means renaming it here too. Amounts are rounded to the
            // decimals given by lRenvNbreDecimalesForMonnaie.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois02PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois03PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois04PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois05PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois06PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois07PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois08PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois09PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois10PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois11PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // No separator is written between the assignments in this method; every month passes
            // true as the third argument of szRenvNbreSQLDouble. A field added to the list has to
            // follow the same pattern.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois12PrixRevientTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // The annual total closes the list and is the only assignment passing false as the
            // third argument. It comes from vlfTotAn rather than being re-read from the row.
            // Example: month sums of 100 and 250 with the other ten months at 0 give vlfTotAn 350,
            // so TotalGenPrixRevient for that level is set to 350.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenPrixRevient" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

            // The returned text still lacks "UPDATE ... SET" and the where clause;
            // RensFieldTgaPrixRevientTotal adds both before executing it.
            return szQryUpdateRetour;

        }//Fin szQryUpdateFieldsMonthPrixRevientOnTga

        /// <summary>
        /// Puts into vlfTotAn the sum of the twelve SomMoisNNPrixRevientTotalPlanNb columns of the
        /// current rcdTpi row, and returns nothing. szQryUpdateFieldsMonthPrixRevientOnTga reads
        /// that field, so this must run first for each row. vlfTotAn is also used by the sale and
        /// decimal-hour totals, so it holds the cost total only until the next such call.
        /// </summary>
        private void RechSommeTotAnPrixRevientTotalOnTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            //RAZ
            strTbaTbqArg.vlfTotAn = 0;

            // The reset above keeps a previous row's or measure's total out. Each month goes
            // through the same vlfNullValueDbADODB and lfNullZero calls used when the months are
            // written. The annual total is therefore the sum of the same twelve values, rounded
            // once when it is written.
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10PrixRevientTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11PrixRevientTotalPlanNb"));
            // Month 12 is the last one added; a thirteenth month would also need a Sum alias in
            // the query and an assignment in the SET list.
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12PrixRevientTotalPlanNb"));

        }  //Fin RechSommeTotAnPrixRevientTotalOnTbq()       

        //Fonction qui renvoie la requête where à priori destinée à la requête de calcul du TotAn des champs :
        //".PrixRevientTotal" des mois sur le TotAn sur tga
        private string szRenvQryWhereForSumInTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Builds the where clause of the Sum queries on TempBudgAct04. It starts from the
            // post, application and restriction clause of EtatPriberelMois01 and narrows it by
            // lTypeRechInTbqActivites. The public entry sets that value before each table pass (3
            // for TempBudgAct13, 1 for TempBudgAct15, 2 for TempBudgAct16), so the same Sum
            // builders serve three row sets.
            string szQryRertour;

            // Called with the same two flags as every other use of this helper in the class, so
            // the Sum query and the row insert start from the same base rows before the type
            // filter is added.
            szQryRertour = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false); //Intégration de DebbutWhere et ListeRestrictions


            //Pour tenir compte des activités ou produits uniquement
            switch (strTbaTbqArg.lTypeRechInTbqActivites)
            {
                // Value 1 keeps only rows whose tbqOrigData equals the literal BUA; this is the
                // filter used for TempBudgAct15.
                case 1:  // Uniquement les activités
                    // AjoutAndSqlWhereFrm is called before each added condition to join it to the
                    // clause built so far.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRertour);
                    szQryRertour = szQryRertour + "tbqOrigData = " + ClassesDAO.Library.szRenvChaineSQL("BUA", false);
                    break;

                // Value 2 keeps rows whose tbqOrigData equals PRO and whose tbqActiviteNonPrevue
                // equals the integer for false, so rows flagged as not planned are left out; this
                // is the filter used for TempBudgAct16.
                case 2: // Uniquement les produits
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRertour);
                    szQryRertour = szQryRertour + "tbqOrigData = " + ClassesDAO.Library.szRenvChaineSQL("PRO", false);
                    //Uniquement les produits prévus

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRertour);
                    // IsNull replaces a NULL flag with 0 before the comparison. Rows whose flag is
                    // NULL are therefore compared as 0 against the integer that
                    // iRenvIntegerWithBoolean returns for false.
                    szQryRertour = szQryRertour + "IsNull(tbqActiviteNonPrevue, 0) = ";
                    szQryRertour = szQryRertour + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                    break;

                // Value 3 adds nothing, so TempBudgAct13 totals every row the base clause selects.
                // There is no default case, so any other value also leaves the base clause
                // unchanged.
                case 3: //Tous
                    break;
            }


            // Callers append this clause directly after "From TempBudgAct04 ".
            return szQryRertour;

        }//end of szRenvQryWhereForSumInTbq

        //Il s'agit de la requete construit des mois et du TotAn tout format Heures Min  
        //ceux de TempBudgAct04
        public string szRenvQrySumFieldsHourMinChaineTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Returns the minute Sum columns plus the From and where part. The select start and
            // any Group By are added around it by szRenvDebutQrySelectForSum and
            // szRenvEndQrySelectForSum. The aliases SomMoisNNDureeMinutesTotalPlanNb are read back
            // by name in szQryUpdateFieldsMonthHourMinOnTga. A SQL Sum over no rows is NULL, which
            // is why each read goes through the null helpers.
            return "Sum(tbqMois01DureeMinutesTotal) As SomMois01DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois02DureeMinutesTotal) As SomMois02DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois03DureeMinutesTotal) As SomMois03DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois04DureeMinutesTotal) As SomMois04DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois05DureeMinutesTotal) As SomMois05DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois06DureeMinutesTotal) As SomMois06DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois07DureeMinutesTotal) As SomMois07DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois08DureeMinutesTotal) As SomMois08DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois09DureeMinutesTotal) As SomMois09DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois10DureeMinutesTotal) As SomMois10DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois11DureeMinutesTotal) As SomMois11DureeMinutesTotalPlanNb, " +
            "Sum(tbqMois12DureeMinutesTotal) As SomMois12DureeMinutesTotalPlanNb " +
            "From TempBudgAct04 " + szRenvQryWhereForSumInTbq(ref strTbaTbqArg);

        }//Fin szRenvQrySumFieldsHourMinChaineTbq

        //La requete de calcul de la somme des champs nécessaires sur les mois en totAn
        //de TempBudgAct04
        private string szRenvQrySumFieldsPrixRevientTotalTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Same shape as the minute query, but over tbqMoisNNPrixRevientTotal. The last Sum has
            // no trailing comma, so the From clause follows it directly. At level 0 there is no
            // Group By, so the query returns exactly one row even when no row matches, with every
            // sum NULL.
            return "Sum(tbqMois01PrixRevientTotal) As SomMois01PrixRevientTotalPlanNb, " +
            "Sum(tbqMois02PrixRevientTotal) As SomMois02PrixRevientTotalPlanNb, " +
            "Sum(tbqMois03PrixRevientTotal) As SomMois03PrixRevientTotalPlanNb, " +
            "Sum(tbqMois04PrixRevientTotal) As SomMois04PrixRevientTotalPlanNb, " +
            "Sum(tbqMois05PrixRevientTotal) As SomMois05PrixRevientTotalPlanNb, " +
            "Sum(tbqMois06PrixRevientTotal) As SomMois06PrixRevientTotalPlanNb, " +
            "Sum(tbqMois07PrixRevientTotal) As SomMois07PrixRevientTotalPlanNb, " +
            "Sum(tbqMois08PrixRevientTotal) As SomMois08PrixRevientTotalPlanNb, " +
            "Sum(tbqMois09PrixRevientTotal) As SomMois09PrixRevientTotalPlanNb, " +
            "Sum(tbqMois10PrixRevientTotal) As SomMois10PrixRevientTotalPlanNb, " +
            "Sum(tbqMois11PrixRevientTotal) As SomMois11PrixRevientTotalPlanNb, " +
            "Sum(tbqMois12PrixRevientTotal) As SomMois12PrixRevientTotalPlanNb " +
            "From TempBudgAct04 " + szRenvQryWhereForSumInTbq(ref strTbaTbqArg);

        }//Fin szRenvQrySumFieldsPrixRevientTotalTbq

        //Fonction qui renvoie la requête update concernant les champs : ".PrixVenteTotal" des mois sur le TotAn sur tga
        //Attention, il faut avoir mis à jour les champs : Mois01PrixVenteTotalPlanNb, ...
        private string szQryUpdateFieldsMonthPrixVenteOnTga(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
       , int lNoLevelArg)
        {
            // Same construction as the cost SET list, but for PrixVenteTotal: it reads
            // SomMoisNNPrixVenteTotalPlanNb and closes with TotalGenPrixVente taken from vlfTotAn.
            // RechSommeTotAnPrixVenteTotalOnTbq must have run on the current row first; otherwise
            // TotalGenPrixVente would receive whatever total was left in vlfTotAn.
            string szQryUpdateRetour = "";

            //Constantes
            string szNoLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            ///Mettre à jour les champs nécessaires des tgb
            szQryUpdateRetour = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois01PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // Sale amounts use the same lRenvNbreDecimalesForMonnaie rounding as cost amounts. The
            // difference computed later by UpdateTgaEcartPrixVentePrixRevient therefore works on
            // values stored with the same precision.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois02PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois03PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois04PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois05PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois06PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois07PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois08PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois09PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois10PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois11PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois12PrixVenteTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
            // Closing item, and the only one with false as the third argument. Example: 1200 in
            // month 01 and 300 in month 07, other months 0, give vlfTotAn 1500 and
            // TotalGenPrixVente 1500 at that level.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenPrixVente" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

            return szQryUpdateRetour;

        }//Fin szQryUpdateFieldsMonthPrixVenteOnTga

        /// <summary>
        /// Overwrites vlfTotAn with the sum of the twelve sale sums of the current rcdTpi row.
        /// RensFieldTgaPrixVenteTotal calls it once per row, before building the SET list.
        /// </summary>
        private void RechSommeTotAnPrixVenteTotalOnTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            //RAZ
            strTbaTbqArg.vlfTotAn = 0;

            // Because vlfTotAn is reset to zero before this first addition, calling the method
            // twice on the same row gives the same result.
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11PrixVenteTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12PrixVenteTotalPlanNb"));

        }  //Fin RechSommeTotAnPrixVenteTotalOnTbq()    

        //La requete de calcul de la somme des champs nécessaires sur les mois en totAn
        private string szRenvQrySumFieldsPrixVenteTotalTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // These aliases must match the names read by RechSommeTotAnPrixVenteTotalOnTbq and
            // szQryUpdateFieldsMonthPrixVenteOnTga, which both read all twelve of them.
            return "Sum(tbqMois01PrixVenteTotal) As SomMois01PrixVenteTotalPlanNb, " +
            "Sum(tbqMois02PrixVenteTotal) As SomMois02PrixVenteTotalPlanNb, " +
            "Sum(tbqMois03PrixVenteTotal) As SomMois03PrixVenteTotalPlanNb, " +
            "Sum(tbqMois04PrixVenteTotal) As SomMois04PrixVenteTotalPlanNb, " +
            "Sum(tbqMois05PrixVenteTotal) As SomMois05PrixVenteTotalPlanNb, " +
            "Sum(tbqMois06PrixVenteTotal) As SomMois06PrixVenteTotalPlanNb, " +
            "Sum(tbqMois07PrixVenteTotal) As SomMois07PrixVenteTotalPlanNb, " +
            "Sum(tbqMois08PrixVenteTotal) As SomMois08PrixVenteTotalPlanNb, " +
            "Sum(tbqMois09PrixVenteTotal) As SomMois09PrixVenteTotalPlanNb, " +
            "Sum(tbqMois10PrixVenteTotal) As SomMois10PrixVenteTotalPlanNb, " +
            "Sum(tbqMois11PrixVenteTotal) As SomMois11PrixVenteTotalPlanNb, " +
            "Sum(tbqMois12PrixVenteTotal) As SomMois12PrixVenteTotalPlanNb " +
            "From TempBudgAct04 " + szRenvQryWhereForSumInTbq(ref strTbaTbqArg);

        }//Fin szRenvQrySumFieldsPrixVenteTotalTbq

        //Fonction qui renvoie la requête update concernant les champs : ".HeureDecimaleTotal" des mois sur le TotAn sur tga
        //Attention, il faut avoir mis à jour les champs : Mois01HeureDecimaleTotalPlanNb, ...
        private string szQryUpdateFieldsMonthHeureDecimaleOnTga(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {
            // SET list for decimal hours, rounded to a fixed 2 decimals instead of the currency
            // setting. TotalGenHeureDecimale takes vlfTotAn, so
            // RechSommeTotAnHeureDecimaleTotalOnTbq must run on the same row first. Example: 7.5
            // in month 02 and 4.25 in month 03, others 0, give vlfTotAn 11.75 and
            // TotalGenHeureDecimale 11.75.
            string szQryUpdateRetour = "";

            //Constantes
            string szNoLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            ///Mettre à jour les champs nécessaires des tgb
            szQryUpdateRetour = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois01HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois02HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois03HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois04HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois05HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois06HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois07HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois08HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois09HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois10HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois11HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11HeureDecimaleTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois12HeureDecimaleTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12HeureDecimaleTotalPlanNb")), 2, true, true);
            // Last assignment of the list, and the only one passing false as the third argument.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenHeureDecimale" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, 2, false, true);

            return szQryUpdateRetour;

        }//Fin szQryUpdateFieldsMonthHeureDecimaleOnTga            

        /// <summary>
        /// Overwrites vlfTotAn with the twelve decimal-hour sums of the current rcdTpi row.
        /// RensFieldTgaHeureDecimaleTotal calls it before building the SET list for that row.
        /// </summary>
        private void RechSommeTotAnHeureDecimaleTotalOnTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            //RAZ
            strTbaTbqArg.vlfTotAn = 0;

            // Reads the SomMoisNNHeureDecimaleTotalPlanNb aliases produced by
            // szRenvQrySumFieldsHeureDecimaleTotalTbq.
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11HeureDecimaleTotalPlanNb"));
            strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12HeureDecimaleTotalPlanNb"));

        }  //Fin RechSommeTotAnHeureDecimaleTotalOnTbq()  

        //La requete de calcul de la somme des champs HeureDecimaleTotal sur les mois en totAn
        private string szRenvQrySumFieldsHeureDecimaleTotalTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Sums tbqMoisNNHeureDecimaleTotal with the same where clause as the other measures,
            // so all four measures at a level cover the same filtered rows.
            return "Sum(tbqMois01HeureDecimaleTotal) As SomMois01HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois02HeureDecimaleTotal) As SomMois02HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois03HeureDecimaleTotal) As SomMois03HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois04HeureDecimaleTotal) As SomMois04HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois05HeureDecimaleTotal) As SomMois05HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois06HeureDecimaleTotal) As SomMois06HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois07HeureDecimaleTotal) As SomMois07HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois08HeureDecimaleTotal) As SomMois08HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois09HeureDecimaleTotal) As SomMois09HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois10HeureDecimaleTotal) As SomMois10HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois11HeureDecimaleTotal) As SomMois11HeureDecimaleTotalPlanNb, " +
            "Sum(tbqMois12HeureDecimaleTotal) As SomMois12HeureDecimaleTotalPlanNb " +
            "From TempBudgAct04 " + szRenvQryWhereForSumInTbq(ref strTbaTbqArg);

        }//Fin szRenvQrySumFieldsHeureDecimaleTotalTbq                

        //Fonction qui renvoie la requête update concernant les champs : "HourMinChaine" des mois sur le TotAn sur tga
        //Attention, il faut avoir mis à jour les champs : Mois01DureeMinutesTotal, ...
        private string szQryUpdateFieldsMonthHourMinOnTga(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
       , int lNoLevelArg)
        {
            // Writes two groups of fields. The first is, for each month, the hour-minute text
            // built from the minute sum. The second is the minute sums themselves as numbers with
            // 2 decimals. Both TotalGen values use lTotAn, an integer, rather than vlfTotAn.
            // RensFieldTgaHourMinChaineTotal fills lTotAn just before, by calling
            // EtatPriberelMois01.RechSommeTotAnHourMinChaineOnTbq.
            string szQryUpdateRetour = "";

            //Constantes
            string szNoLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            ///Mettre à jour les champs nécessaires des tgb
            szQryUpdateRetour = strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois01HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois02HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois03HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois04HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois05HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois06HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois07HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois08HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois09HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois10HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois11HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11DureeMinutesTotalPlanNb"))), true, null), true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois12HourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12DureeMinutesTotalPlanNb"))), true, null), true);
            // Every text assignment, including this total, passes true as the last argument of
            // szRenvChaineSQL, because the minute assignments still follow. The false flag appears
            // only on the final item.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenHourMinChaine" + szNoLevel + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.lTotAn, true, null), true);

            // Stores the raw minute sum next to its text form; each month value is read from the
            // same row a second time.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois01DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois02DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois03DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois04DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois05DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois06DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois07DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois08DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois09DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois10DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois11DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11DureeMinutesTotalPlanNb")), 2, true, true);
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "Mois12DureeMinutesTotal" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12DureeMinutesTotalPlanNb")), 2, true, true);
            // lTotAn is converted to a double by vlfNombreIntToDouble for formatting. This is the
            // last assignment and the only one with false as the third argument.
            szQryUpdateRetour += strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenDureeMinutes" + szNoLevel + " = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.Library.vlfNombreIntToDouble(strTbaTbqArg.lTotAn), 2, false, true);

            return szQryUpdateRetour;

        }//Fin szQryUpdateFieldsMonthHourMinOnTga    

        /// <summary>
        /// Builds the where clause of each UPDATE on the target table. NoPoste must equal the user
        /// id from strArg.GetUserIdCoalaFrm, CodeApplication must equal
        /// vszCodeApplicationTbaTbqFrm, and NoEnreg must appear in a subquery on TempBudgAct04
        /// filtered by szSubQryWhTbq. RenvQryWhereForUpdateSumInTbq sets szSubQryWhTbq just before
        /// this is called.
        /// </summary>
        private string szRenvQryWhereForTgaTgbTgrTgd(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            string szQryRetour;

            //Constantes
            szQryRetour = Strings.Space(1) + "Where" + Strings.Space(1);
            // Columns are qualified with the table name and then the prefix, for example
            // TempBudgAct13.tgaNoPoste. This keeps them distinct from the columns of the
            // TempBudgAct04 subquery.
            szQryRetour = szQryRetour + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
            szQryRetour = szQryRetour + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoPoste = ";
            // The post value compared here is the user id string, quoted by szRenvChaineSQL.
            szQryRetour += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);

            // Each further condition is joined through AjoutAndSqlWhereFrm.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRetour);
            szQryRetour = szQryRetour + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
            szQryRetour = szQryRetour + strTbaTbqArg.szRadicTgaTgbTgrTgd + "CodeApplication = ";
            szQryRetour += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryRetour);
            szQryRetour = szQryRetour + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
            // szSubQryWhTbq is appended as the subquery's only filter. If it were empty, the
            // subquery would return the NoEnreg of every TempBudgAct04 row.
            szQryRetour = szQryRetour + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoEnreg In (Select tbqNoEnreg From TempBudgAct04 ";
            szQryRetour += strTbaTbqArg.szSubQryWhTbq;
            szQryRetour += ")";

            return szQryRetour;

        }//end of szRenvQryWhereForTgaTgbTgrTgd

        /// <summary>
        /// Starts the Sum query. At level 0 it is just "Select "; above 0 it also holds
        /// szListeFieldsTbqGroupBy followed by ", ". The group fields then precede the Sum columns
        /// and appear in each rcdTpi row for ParcourtFieldsForDistinctRuptTpi. Example: level 2
        /// with list "f1, f2" gives "Select f1, f2, ".
        /// </summary>
        private string szRenvDebutQrySelectForSum(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {
            string szQryRetour;

            //Constantes
            szQryRetour = "Select ";

            // szListeFieldsTbqGroupBy must already be set by
            // RensFieldTgaHourMinChaineTotalForOneLevel for this level.
            if (lNoLevelArg > 0)
            {
                szQryRetour = szQryRetour + strTbaTbqArg.szListeFieldsTbqGroupBy + "," +
                Strings.Space(1);

            }//end of lNoLevelArg > 0                        

            return szQryRetour;

        }//end of szRenvDebutQrySelectForSum

        /// <summary>
        /// Ends the Sum query with " Group By " and the same field list used in the select start.
        /// The two lists must stay identical, otherwise SQL rejects the non-aggregated columns. At
        /// level 0 it returns an empty string, so the whole selection collapses into a single row.
        /// </summary>
        private string szRenvEndQrySelectForSum(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {
            string szQryRetour = "";

            //Constantes
            if (lNoLevelArg > 0)
            {
                szQryRetour = szQryRetour + " Group By " + strTbaTbqArg.szListeFieldsTbqGroupBy;
            }

            return szQryRetour;

        }//end of szRenvEndQrySelectForSum
        
        //Renseigner le where de ruptures
        private void RenvQryWhereForUpdateSumInTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {

            // Fills szSubQryWhTbq for the next UPDATE. Above level 0 it has LibraryBdd walk the
            // grouping fields of the current rcdTpi row for that level, then takes the resulting
            // szQryWhereRupt. At level 0 it reuses szQryWhereAll. It must run after the recordset
            // is positioned and before szRenvQryWhereForTgaTgbTgrTgd.
            if (lNoLevelArg > 0)
            {
                // The rupture structure is passed by ref, so szQryWhereRupt can be read back on
                // the next line.
                ClassesDAO.LibraryBdd.ParcourtFieldsForDistinctRuptTpi(ref strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq, lNoLevelArg);
                strTbaTbqArg.szSubQryWhTbq = strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereRupt;
            }
            else
            {
                // szQryWhereAll is the base clause stored by the calling RensField method, with no
                // type filter. At level 0 the UPDATE therefore reaches every base row of the post
                // and application, while the sums come from the filtered query.
                strTbaTbqArg.szSubQryWhTbq = strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll;
            }

        }//end of RenvQryWhereForUpdateSumInTbq

        //Remplir les champs de tga HourMinChaine FIELDS
        private void RensFieldTgaHourMinChaineTotal(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {
            // Runs one level for the minute measure. It stores the base where in szQryWhereAll and
            // opens the grouped Sum query on rcdTpi. For each result row it computes lTotAn, sets
            // the rupture where and executes one UPDATE on the target table. The recordset is
            // closed at the end whether or not it had rows, so the next measure can reopen rcdTpi.
            bool bExit = false;

            //Where
            string szQryWhere = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false); //Intégration de DebbutWhere et ListeRestrictions

            // Stored before the query because RenvQryWhereForUpdateSumInTbq reads it for level 0
            // while looping.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQryWhere;

            // Requete
            string szSql = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            // Full query: select start (with group fields above level 0), minute Sums From
            // TempBudgAct04 with the type filter, then Group By.
            szSql = szSql + szRenvQrySumFieldsHourMinChaineTbq(ref strTbaTbqArg);
            szSql = szSql + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);

            // rcdTpi is shared by the four measure methods and the rupture helpers; it is opened
            // here with the connection arguments held in strArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);

            // With no result rows, no UPDATE runs and the target rows keep whatever values they
            // already hold for this level.
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            { //Il y a des enregs

                //1er enreg
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();

                //Remplir régulièrement l'état                        
                bExit = false;
                // The loop ends only at EOF. Each pass calls MoveNext after its UPDATE, so a group
                // is written once.
                while (!bExit)
                {
                    //arrêt en bout de fichier
                    if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF == false)
                    {

                        // Computes the annual minutes into lTotAn for this row. Unlike the other
                        // three measures, whose totals are computed in this class, this total is
                        // computed in EtatPriberelMois01.
                        ClassesDAO.EtatPriberelMois01.RechSommeTotAnHourMinChaineOnTbq(ref strTbaTbqArg);
                        //Renseigner le where de ruptures
                        RenvQryWhereForUpdateSumInTbq(ref strTbaTbqArg, lNoLevelArg);

                        // The statement is the SET list from szQryUpdateFieldsMonthHourMinOnTga
                        // plus the where from szRenvQryWhereForTgaTgbTgrTgd; both read the current
                        // row's state in the struct.
                        szSql = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " SET ";
                        szSql = szSql + szQryUpdateFieldsMonthHourMinOnTga(ref strTbaTbqArg, lNoLevelArg);
                        szSql = szSql + szRenvQryWhereForTgaTgbTgrTgd(ref strTbaTbqArg);

                        // Executed at once, one statement per group, with exception dialogs
                        // enabled, no program end on exception and QUOTED_IDENTIFIER set to No.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        //enreg suivant
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();

                    }
                    else
                    {
                        bExit = true;
                    }

                }//end of while (!bExit)

            }

            // Closing here frees rcdTpi for the next measure, which opens it with a different
            // query.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();

        }//Fin RensFieldTgaHourMinChaineTotal
        
        /// <summary>
        /// Same loop as the minute method, for cost. It stores the base where in szQryWhereAll and
        /// runs the grouped Sum of tbqMoisNNPrixRevientTotal. For each row it computes vlfTotAn,
        /// sets the rupture where and runs one UPDATE; then it closes the recordset.
        /// </summary>
        private void RensFieldTgaPrixRevientTotal(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {
            bool bExit = false;
            //Where
            string szQryWhere = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false); //Intégration de DebbutWhere et ListeRestrictions

            // Refreshed on every measure pass, although the value is the same within one table
            // pass.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQryWhere;

            // Requete
            string szSql = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            // The select start and end read the same szListeFieldsTbqGroupBy, so they match the
            // group fields of this level.
            szSql = szSql + szRenvQrySumFieldsPrixRevientTotalTbq(ref strTbaTbqArg);
            szSql = szSql + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);

            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            { //Il y a des enregs

                //1er enreg
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();

                //Remplir régulièrement l'état                        
                bExit = false;
                while (!bExit)
                {
                    //arrêt en bout de fichier
                    if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF == false)
                    {
                        // Must run before the SET list is built, because TotalGenPrixRevient reads
                        // vlfTotAn.
                        RechSommeTotAnPrixRevientTotalOnTbq(ref strTbaTbqArg);
                        //Renseigner le where de ruptures
                        RenvQryWhereForUpdateSumInTbq(ref strTbaTbqArg, lNoLevelArg);

                        szSql = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " SET ";
                        // The level number passed here picks the Niv suffix of every written
                        // column.
                        szSql = szSql + szQryUpdateFieldsMonthPrixRevientOnTga(ref strTbaTbqArg, lNoLevelArg);
                        szSql = szSql + szRenvQryWhereForTgaTgbTgrTgd(ref strTbaTbqArg);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        //enreg suivant
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();

                    }//end of EOF
                    else
                    {
                        bExit = true;
                    }

                }//end of while (!bExit)

            }

            // Closed even when the query returned no rows.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();

        }//Fin RensFieldTgaPrixRevientTotal
        /// <summary>
        /// Same loop for sale amounts: grouped Sum of tbqMoisNNPrixVenteTotal, then per row
        /// vlfTotAn, rupture where and one UPDATE of the PrixVente columns at this level.
        /// </summary>
        private void RensFieldTgaPrixVenteTotal(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {
            bool bExit = false;

            //Where
            string szQryWhere = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false); //Intégration de DebbutWhere et ListeRestrictions

            // Set before the recordset is opened, because level 0 reads it inside the loop.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQryWhere;

            // Requete
            string szSql = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            szSql = szSql + szRenvQrySumFieldsPrixVenteTotalTbq(ref strTbaTbqArg);
            szSql = szSql + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);

            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            { //Il y a des enregs

                //1er enreg
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();

                //Remplir régulièrement l'état                        
                bExit = false;
                while (!bExit)
                {
                    //arrêt en bout de fichier
                    if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF == false)
                    {
                        // Overwrites the vlfTotAn left by the cost pass before it is used for
                        // TotalGenPrixVente.
                        RechSommeTotAnPrixVenteTotalOnTbq(ref strTbaTbqArg);
                        //Renseigner le where de ruptures
                        RenvQryWhereForUpdateSumInTbq(ref strTbaTbqArg, lNoLevelArg);

                        szSql = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " SET ";
                        // Builds the SET list of the PrixVenteTotal columns for this level.
                        szSql = szSql + szQryUpdateFieldsMonthPrixVenteOnTga(ref strTbaTbqArg, lNoLevelArg);
                        szSql = szSql + szRenvQryWhereForTgaTgbTgrTgd(ref strTbaTbqArg);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        //enreg suivant
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();

                    }//end of EOF
                    else
                    {
                        bExit = true;
                    }

                }//end of while (!bExit)

            }

            // Closing here frees rcdTpi for the decimal-hour pass.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();

        }//Fin RensFieldTgaPrixVenteTotal

        /// <summary>
        /// Same loop for decimal hours: grouped Sum of tbqMoisNNHeureDecimaleTotal, then per row
        /// vlfTotAn, rupture where and one UPDATE of the HeureDecimale columns at this level.
        /// </summary>
        private void RensFieldTgaHeureDecimaleTotal(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
            , int lNoLevelArg)
        {
            bool bExit = false;

            //Where
            string szQryWhere = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false); //Intégration de DebbutWhere et ListeRestrictions

            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szQryWhere;

            // Requete
            string szSql = szRenvDebutQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);
            // Query body for decimal hours, between the level's select start and Group By.
            szSql = szSql + szRenvQrySumFieldsHeureDecimaleTotalTbq(ref strTbaTbqArg);
            szSql = szSql + szRenvEndQrySelectForSum(ref strTbaTbqArg, lNoLevelArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);

            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            { //Il y a des enregs

                //1er enreg
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();

                //Remplir régulièrement l'état                        
                bExit = false;
                while (!bExit)
                {
                    //arrêt en bout de fichier
                    if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF == false)
                    {

                        // Must precede the SET list, because TotalGenHeureDecimale reads vlfTotAn.
                        RechSommeTotAnHeureDecimaleTotalOnTbq(ref strTbaTbqArg);
                        //Renseigner le where de ruptures
                        RenvQryWhereForUpdateSumInTbq(ref strTbaTbqArg, lNoLevelArg);

                        szSql = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " SET ";
                        // Builds the SET list of the HeureDecimale columns for this level.
                        szSql = szSql + szQryUpdateFieldsMonthHeureDecimaleOnTga(ref strTbaTbqArg, lNoLevelArg);
                        szSql = szSql + szRenvQryWhereForTgaTgbTgrTgd(ref strTbaTbqArg);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        //enreg suivant
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();

                    }//end of EOF
                    else
                    {
                        bExit = true;
                    }

                }//end of while (!bExit)

            }

            // Closing here frees rcdTpi for the next level or the next table pass.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();

        }//Fin RensFieldTgaHeureDecimaleTotal

        //Remplir les champs HourMinChaine FIELDS
        private void RensFieldTgaHourMinChaineTotalForOneLevel(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg
        , int lNoLevelArg)
        {

            //Chaine des champs structurant la rupture ex : EnrgP1Champ1, EnrgP1Champ2
            if (lNoLevelArg > 0)
            {
                // Above level 0, the group-by list comes from szListeFieldsForDistinctRuptTpi for
                // that level. It is stored in the struct because the select start and end builders
                // read it in all four measure passes.
                strTbaTbqArg.szListeFieldsTbqGroupBy = ClassesDAO.LibraryBdd.szListeFieldsForDistinctRuptTpi(ref strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq, lNoLevelArg);
            }
            else
            {
                // Reset at level 0 so the list of a previously run level is not carried over; the
                // select builders then add no group fields.
                strTbaTbqArg.szListeFieldsTbqGroupBy = "";
            }

            //HourMinChaine & DureeMinutesTotal
            RensFieldTgaHourMinChaineTotal(ref strTbaTbqArg, lNoLevelArg);

            // Each measure opens and closes rcdTpi on its own query and writes its own columns.
            // All four must finish before UpdateTgaEcartPrixVentePrixRevient runs for this level.
            RensFieldTgaPrixRevientTotal(ref strTbaTbqArg, lNoLevelArg);

            RensFieldTgaPrixVenteTotal(ref strTbaTbqArg, lNoLevelArg);

            // Last of the four measures for this level.
            RensFieldTgaHeureDecimaleTotal(ref strTbaTbqArg, lNoLevelArg);

        }//RensFieldTgaHourMinChaineTotalForOneLevel

        /// <summary>
        /// Inserts into the current target table one row per TempBudgAct04 row of the base
        /// selection, copying post, record number and application under the target prefix (for
        /// example tgaNoPoste). The UPDATEs only change existing rows, so this runs before any
        /// level is totalled. Each call inserts again.
        /// </summary>
        private void RemplirEnregInTgaTgbTgrTgd(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {

            // Parenthesized select used as the source of "Insert Into ... (columns) (Select ...)".
            // No type filter is applied, so TempBudgAct15 and TempBudgAct16 receive the same rows
            // as TempBudgAct13.
            string szQrySelect = "(Select tbqNoPoste, tbqNoEnreg, tbqCodeApplication ";
            szQrySelect = szQrySelect + "From TempBudgAct04 ";
            szQrySelect = szQrySelect + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);//Intégration de DebbutWhere et ListeRestrictions                       
            szQrySelect = szQrySelect + ")";

            //Requete Ajoutée sur le numéro de poste et l'application
            string szSql = "Insert Into " + strTbaTbqArg.szTableNameTgaTgbTgrTgd;
            // The three target columns are listed in the same order as tbqNoPoste, tbqNoEnreg and
            // tbqCodeApplication in the select.
            szSql = szSql + Strings.Space(1) + "(";
            szSql = szSql + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoPoste, ";
            szSql = szSql + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoEnreg, ";
            szSql = szSql + strTbaTbqArg.szRadicTgaTgbTgrTgd + "CodeApplication) ";
            szSql = szSql + szQrySelect;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

        }//Fin RemplirEnregInTgaTgbTgrTgd

        //Calcul de l'ecart entre le prix de vente total et le prix de revient total : EcartPrixVentePrixRevient
        private void UpdateTgaEcartPrixVentePrixRevient(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg, int lNoLevelArg)
        {
            // For each month and for the annual total, sets the difference sale minus cost at the
            // given level, in one UPDATE computed by SQL from columns already written. IsNull
            // makes a missing side count as 0: sale 1200 and cost NULL give 1200, sale NULL and
            // cost 800 give -800.
            string szQryTemp;

            string szRadic = strTbaTbqArg.szRadicTgaTgbTgrTgd;
            // Same Niv suffix as the measure passes, so the difference reads the columns just
            // written for this level.
            string szNoLevel = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            // Each assignment but the last ends with ", " inside its literal; the annual total has
            // none, because the where clause follows it.
            szQryTemp = "Update " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";

            //Mois01EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois01EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois01PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois01PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois02EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois02EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois02PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois02PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois03EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois03EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois03PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois03PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois04EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois04EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois04PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois04PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois05EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois05EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois05PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois05PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois06EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois06EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois06PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois06PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois07EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois07EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois07PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois07PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois08EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois08EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois08PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois08PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois09EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois09EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois09PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois09PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois10EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois10EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois10PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois10PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois11EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois11EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois11PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois11PrixRevientTotal" + szNoLevel + ", 0), ";

            //Mois12EcartPrixVentePrixRevientTotalNiv01
            szQryTemp = szQryTemp + szRadic + "Mois12EcartPrixVentePrixRevientTotal" + szNoLevel + " = " +
            "IsNull(" + szRadic + "Mois12PrixVenteTotal" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "Mois12PrixRevientTotal" + szNoLevel + ", 0), ";

            //TotalGenEcartPrixVentePrixRevientNiv01
            szQryTemp = szQryTemp + szRadic + "TotalGenEcartPrixVentePrixRevient" + szNoLevel + " = " +
            "IsNull(" + szRadic + "TotalGenPrixVente" + szNoLevel + ", 0) - " +
            "IsNull(" + szRadic + "TotalGenPrixRevient" + szNoLevel + ", 0) " +

            " Where " + szRadic + "NoPoste = " +
            ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);

            // Filters on post and application only, without table qualification or NoEnreg
            // subquery. Every row of the table is recomputed for this level, including rows that
            // no group updated.
            szQryTemp = szQryTemp + " And " + szRadic + "CodeApplication = ";
            szQryTemp += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

            // Runs once per level, after the four measure passes for that level.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTemp, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

        }//Fin UpdateTgaEcartPrixVentePrixRevient() 

        /// <summary>
        /// Creates the rows of the current target table, then totals level 0 and every breaking
        /// level up to lNbreTpiRupt inclusive. When lNbreTpiRupt is 0, only level 0 is totalled.
        /// </summary>
        private void RensFieldTgaHourMinChaineTotalForAllLevels(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // lNoLevel starts at -1 and is incremented at the top of each pass, so the first pass
            // handles level 0. Example: lNbreTpiRupt 3, with bRupture false at 1 and true at 2 and
            // 3, gives levels 0, 2 and 3.
            int lNoLevel;

            // D'abord renseigner le niveau 0 de totalisati0on : champ tbaNoEnreg unique
            RemplirEnregInTgaTgbTgrTgd(ref strTbaTbqArg);

            //Ruptures
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt >= 0)
            {
                // Reached only when lNbreTpiRupt is not negative; otherwise the rows inserted
                // above get no totals.
                bool bExit = false;
                //Remplir les totaux concernant les niveaux 01 à n            
                lNoLevel = -1;
                // The loop stops on the first pass where lNoLevel exceeds lNbreTpiRupt.
                while (!bExit)
                {
                    lNoLevel++;
                    // Levels run up to lNbreTpiRupt inclusive, so strTpiRuptTab needs an entry at
                    // that index. The level 0 test comes first, so entry 0 is never read.
                    if (lNoLevel <= strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt)
                    {
                        //Pour ne pas faire plusieurs fois le niveau 0
                        if ((lNoLevel == 0) || (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.strTpiRuptTab[lNoLevel].bRupture == true))
                        {
                            // Fills the group-by list and the four measures for this level before
                            // its difference is computed.
                            RensFieldTgaHourMinChaineTotalForOneLevel(ref strTbaTbqArg, lNoLevel);
                            // Must follow the measure passes, because it subtracts the stored
                            // PrixRevient columns from the PrixVente columns of the same level.
                            UpdateTgaEcartPrixVentePrixRevient(ref strTbaTbqArg, lNoLevel); //Calcul de l'ecart entre le prix de vente total et le prix de revient total
                        }
                    }
                    else
                    {
                        bExit = true;
                    }

                }//end of While 

            }

        }//Fin RensFieldTgaHourMinChaineTotalForAllLevels        

        /// <summary>
        /// Public entry that runs the whole fill. It needs a StruTbaTbq already carrying strArg,
        /// the application code, the ordering and rupture settings and the insert field lists. It
        /// copies the base rows into TempBudgAct14 and TempBudgAct18, then fills three target
        /// tables in turn. It then stores rows in TempBudgAct17 and hands over to
        /// EtatPriberelMois03 and the report viewer. The struct keeps the last prefix, table name
        /// and type set here.
        /// </summary>
        public void LancerRenseignerTempBudgAct13WithTempBudgAct04(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {

            //-----------------------------------------------------
            //parametrage 
            //'Request
            string szSql = "Insert Into TempBudgAct14 (tgtNoPoste, tgtNoEnreg, tgtCodeApplication, ";
            // szFieldsInsertTgt follows the three fixed columns. It must list the same number of
            // columns, in the same order, as szFieldsInsertTbqForTgt in the select below.
            szSql = szSql + strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTgt;
            szSql = szSql + ")";

            // The select's first three columns match tgtNoPoste, tgtNoEnreg and
            // tgtCodeApplication.
            szSql = szSql + "(Select tbqNoPoste, tbqNoEnreg, tbqCodeApplication, " +
            strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTbqForTgt;
            szSql = szSql + " From TempBudgAct04 ";
            // Same base where as the Sum queries, with no type filter.
            szSql = szSql + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false); //Intégration de DebbutWhere et ListeRestrictions
            szSql = szSql + ")";

            // Executed before the next statement is built; szSql is then reused.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Same pattern for TempBudgAct18. szFieldsInsertTge and szFieldsInsertTbqForTge must
            // align column for column.
            szSql = "Insert Into TempBudgAct18 (tgeNoPoste, tgeNoEnreg, tgeCodeApplication, ";
            szSql = szSql + strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTge;
            szSql = szSql + ")";

            // Source columns are taken from TempBudgAct04 in the order given by
            // szFieldsInsertTbqForTge.
            szSql = szSql + "(Select tbqNoPoste, tbqNoEnreg, tbqCodeApplication, " +
            strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTbqForTge;
            szSql = szSql + " From TempBudgAct04 ";
            szSql = szSql + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false); //Intégration de DebbutWhere et ListeRestrictions
            szSql = szSql + ")";

            // Both copies are done before any target table is totalled.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //-----------------------------------------------------

            ///Tga
            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tga";
            // Every builder in this class reads the prefix and table name, so both are set before
            // each pass. The prefix goes in front of every column name, for example
            // tgaMois01PrixRevientTotalNiv00.
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct13";

            ///Activités et produits
            strTbaTbqArg.lTypeRechInTbqActivites = 3;

            ///Générer les champs
            RensFieldTgaHourMinChaineTotalForAllLevels(ref strTbaTbqArg);

            ///Tgb
            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgb";
            // Second pass: the same level totals, written to TempBudgAct15 from activity rows
            // only.
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct15";

            ///Activités
            strTbaTbqArg.lTypeRechInTbqActivites = 1;

            ///Générer les champs
            RensFieldTgaHourMinChaineTotalForAllLevels(ref strTbaTbqArg);

            ///Tgr       
            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgr";
            // Third pass: product rows that are not flagged as unplanned, written to
            // TempBudgAct16.
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct16";

            ///Produits
            strTbaTbqArg.lTypeRechInTbqActivites = 2;

            ///Générer les champs
            RensFieldTgaHourMinChaineTotalForAllLevels(ref strTbaTbqArg);

            ///Tgd
            ///Stocker les enregs        
            strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgd";
            // lTypeRechInTbqActivites is not reset for this table and still holds 2;
            // RemplirEnregInTgaTgbTgrTgd does not read it.
            strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct17";
            // Only the rows are stored here; this class computes no level totals for
            // TempBudgAct17.
            RemplirEnregInTgaTgbTgrTgd(ref strTbaTbqArg);

            //////Rechercher les données des nombres pour Tgd
            ClassesDAO.EtatPriberelMois03.LancerRensFieldsNombreTgdAndTgaEcartAndTgtAff(ref strTbaTbqArg);

            //********************************************************************************
            ///Application du provider et ouverture de l'état        
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);

        }//end of LancerRenseignerTempBudgAct13WithTempBudgAct04

        #endregion

    }//end of EtatPriberelMois02

}//end of BillingDAO.EtatsGI2Priberel
