/*
 * Builds the quarterly table TempBudgAct05 from the detail rows of TempBudgAct01, fills group
 * totals on it, then hands over to the TempBudgAct20 step. The public entry point opens the
 * connection, reads the date range, derives four quarter names and year labels from the start
 * month, and clears the temporary tables. It then runs a control-break loop over TempBudgAct01,
 * sorted by the chosen break fields. The loop keeps one running group in strRuptTbu, seeds it from
 * the first row of each group, and adds later rows into grand and quarter totals. It writes one
 * TempBudgAct05 row whenever an enabled break field changes or the data ends. Select ... Group By
 * queries then re-read TempBudgAct05 and update time strings and price totals per folder and
 * collaborator, per product and mission, per collaborator and overall, all through one StruTbaTbq
 * passed by ref that carries the recordsets, grouping state and filters.
 */
using ADODB;
using System;
using CalneLia.BillingCore.Database;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Keeps only the three objects set in the constructor; everything that changes during a run
    /// lives in the StruTbaTbq passed by ref, so one instance can serve successive runs as long as
    /// each run brings its own struct.
    /// </summary>
    public class EtatPriberelTrim01
    {
        /// <summary>
        /// Argument object given at construction; in this class only the StruEtatBudget entry point
        /// reads it, to build a fresh StruTbaTbq.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to LibraryBdd, CopyLibrary, Library and SupprTablesTemp01, and to the sibling
        /// report classes EtatPriberel02, EtatPriberelMois01 and EtatPriberelTrim02 that this class
        /// calls for Where clauses, sort order, origin labels and the TempBudgAct20 step.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Query helper built once per instance from the same argument and DAO objects.
        /// </summary>
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public EtatPriberelTrim01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // Built from the constructor arguments rather than the properties, so it receives the
            // same two instances that were just stored.
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }


        /// <summary>
        /// Déterminer le nom des 4 trimestres dans le tableau et l'année correspondante de chaque trimestre avec la date de début.
        /// </summary>
        /// <param name="strNameTrimArg"></param>                    
        /// <param name="vDateDebArg"></param>
        /// <param name="vDateFinArg"></param>
        public void RensStruNameTrim(ref ConstantsTypes.StruNameTrim strNameTrimArg, ref DateTime? vDateDebArg, ref DateTime? vDateFinArg)
        {
            // Sets the four quarter names from the start month in every case, using month 1 when
            // the start date is null. Year labels are set only when both dates exist and cover at
            // most 12 inclusive months; otherwise all four are null. The array has 26 slots, but
            // only indices 1 to 24 are filled, and the lookups below reach at most 12 plus 9,
            // which is 21.
            string[] vszTabNameArg = new string[26];
            // Stays 0 when either date is null; it is read only inside the bNameTrim branch, which
            // that case never reaches.
            int iNbreMois = 0;
            // Becomes true only when both dates are present and the inclusive month count is at
            // most 12; it alone selects between labelling and clearing the year fields.
            bool bNameTrim = false;
            string vszAnneeDeb;
            string vszAnneeFin;
            DateTime? vDate;

            // Tableau des mois de chaque trimestre en fonction du premier mois de chaque trimestre             
            vszTabNameArg[1] = "Janv Févr Mars";
            // Each entry lists three consecutive months starting at its index month, so entries 11
            // and 12 already run into the following January and February.
            vszTabNameArg[2] = "Févr Mars Avr";
            vszTabNameArg[3] = "Mars Avr Mai";
            vszTabNameArg[4] = "Avr Mai Juin";
            vszTabNameArg[5] = "Mai Juin Juil";
            vszTabNameArg[6] = "Juin Juil Aout";
            vszTabNameArg[7] = "Juil Aout Sept";
            vszTabNameArg[8] = "Aout Sept Octo";
            vszTabNameArg[9] = "Sept Octo Nove";
            vszTabNameArg[10] = "Octo Nove Déce";
            vszTabNameArg[11] = "Nove Déce Janv";
            vszTabNameArg[12] = "Déce Janv Févr";

            // Pour simplifier l'utilisation des index, on remplit avec les valeurs 1- 12 les index 13 - 24
            vszTabNameArg[13] = vszTabNameArg[1];
            // Copying entries 1 to 12 into 13 to 24 lets start month plus 3, 6 or 9 serve directly
            // as an index. Start month 11 gives 11, 14, 17 and 20, which hold the texts of entries
            // 11, 2, 5 and 8.
            vszTabNameArg[14] = vszTabNameArg[2];
            vszTabNameArg[15] = vszTabNameArg[3];
            vszTabNameArg[16] = vszTabNameArg[4];
            vszTabNameArg[17] = vszTabNameArg[5];
            vszTabNameArg[18] = vszTabNameArg[6];
            vszTabNameArg[19] = vszTabNameArg[7];
            vszTabNameArg[20] = vszTabNameArg[8];
            vszTabNameArg[21] = vszTabNameArg[9];
            vszTabNameArg[22] = vszTabNameArg[10];
            vszTabNameArg[23] = vszTabNameArg[11];
            vszTabNameArg[24] = vszTabNameArg[12];

            // Déterminer le nom des trimestres 
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg))
            {
                // DatePart with "m" gives the start date's month, 1 to 12. That month opens
                // quarter 1 here and, through strNameTrim, is the base iRenvNoTrimPourTsd uses
                // later to place each row in a quarter.
                strNameTrimArg.iMoisTrimDateDebut = Microsoft.VisualBasic.DateAndTime.DatePart("m", vDateDebArg);
            }
            else
            {
                // With no start date the quarters fall back to the calendar year: January to
                // March, April to June, July to September and October to December.
                strNameTrimArg.iMoisTrimDateDebut = 1;
            }

            // Start month 4 reads entries 4, 7, 10 and 13, naming the quarters Avr Mai Juin, Juil
            // Aout Sept, Octo Nove Déce and Janv Févr Mars.
            strNameTrimArg.szNameTrim01 = vszTabNameArg[strNameTrimArg.iMoisTrimDateDebut];
            strNameTrimArg.szNameTrim02 = vszTabNameArg[strNameTrimArg.iMoisTrimDateDebut + 3];
            strNameTrimArg.szNameTrim03 = vszTabNameArg[strNameTrimArg.iMoisTrimDateDebut + 6];
            strNameTrimArg.szNameTrim04 = vszTabNameArg[strNameTrimArg.iMoisTrimDateDebut + 9];

            // Déterminer variations de l'année            
            bNameTrim = false;
            // Both dates are needed to count months; with either one null, bNameTrim stays false
            // and the else branch below clears all four year labels.
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg) && !this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg))
            {
                // DateDiff with DateInterval.Month counts calendar month boundaries crossed, so
                // adding 1 gives an inclusive month count. Start in April and end in March of the
                // next year: difference 11, count 12. Start and end in the same month: difference
                // 0, count 1.
                iNbreMois = System.Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Month, System.Convert.ToDateTime(vDateDebArg), System.Convert.ToDateTime(vDateFinArg)) + 1);
                // A range longer than 12 months cannot be described by one start year and one end
                // year per quarter, so it leaves bNameTrim false and the labels null.
                if (iNbreMois <= 12)
                {
                    bNameTrim = true;
                }
            }

            if (bNameTrim == true)
            {
                // DatePart with "yyyy" gives the start date's year as a number, converted to text
                // so it can be joined with "/" below.
                vszAnneeDeb = System.Convert.ToString(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateDebArg));
                // With exactly 12 months the end date's own year is the second year of the range.
                if (iNbreMois == 12)
                {
                    vszAnneeFin = System.Convert.ToString(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinArg));
                }
                else
                {
                    // For a shorter range the second year comes from the date vRechDateFinAnnee
                    // returns for the start date, not from the end date.
                    vDate = this.ClassesDAO.CopyLibrary.vRechDateFinAnnee(vDateDebArg);
                    vszAnneeFin = System.Convert.ToString(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDate));
                }

                // All four quarters default to the start year; the switch below only overrides
                // quarters that begin in, or run into, the following calendar year.
                strNameTrimArg.vszAnneeTrim01 = vszAnneeDeb;
                strNameTrimArg.vszAnneeTrim02 = vszAnneeDeb;
                strNameTrimArg.vszAnneeTrim03 = vszAnneeDeb;
                strNameTrimArg.vszAnneeTrim04 = vszAnneeDeb;

                // Premier mois d'un trimestre en fonction du premier mois de chaque trimestre 
                switch (strNameTrimArg.iMoisTrimDateDebut)
                {
                    // case 1 : Aucun trimestre ne s'étend sur l'année suivante
                    case 2:
                        // Start month 2: quarter 4 is November, December, January, so it straddles
                        // the two years and gets the start year and end year joined by a slash.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                    case 3:
                        // Start month 3: quarter 4 is December, January, February, again
                        // straddling both years.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                    case 4:
                        // Start month 4: quarter 4 is January to March, entirely in the end year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        break;
                    case 5:
                        // Start month 5: quarter 3 is November to January and straddles; quarter 4
                        // is February to April, in the end year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                    case 6:
                        // Start month 6: quarter 3 is December to February and straddles; quarter
                        // 4 is March to May.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                    case 7:
                        // Start month 7: quarter 3 starts in January and quarter 4 in April, both
                        // in the end year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeFin;
                        break;
                    case 8:
                        // Start month 8: quarter 2 is November to January and straddles; quarters
                        // 3 and 4 lie in the end year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim02 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                    case 9:
                        // Start month 9: quarter 2 is December to February and straddles; quarters
                        // 3 and 4 lie in the end year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim02 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                    case 10:
                        // Start month 10: quarters 2, 3 and 4 start in January, April and July of
                        // the end year; quarter 1, October to December, keeps the start year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim02 = vszAnneeFin;
                        break;
                    case 11:
                        // Start month 11: quarter 1 itself is November to January and straddles;
                        // the other three lie in the end year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim02 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim01 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                    case 12:
                        // Start month 12: quarter 1 is December to February. Start month 1 has no
                        // case, so all four quarters keep the start year.
                        strNameTrimArg.vszAnneeTrim04 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim03 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim02 = vszAnneeFin;
                        strNameTrimArg.vszAnneeTrim01 = vszAnneeDeb + "/" + vszAnneeFin;
                        break;
                }

            }
            else
            {
                // Reached when a date is null or the range exceeds 12 months. The quarter names
                // set above stay in place, and only the year labels are cleared.
                strNameTrimArg.vszAnneeTrim01 = null;
                strNameTrimArg.vszAnneeTrim02 = null;
                strNameTrimArg.vszAnneeTrim03 = null;
                strNameTrimArg.vszAnneeTrim04 = null;
            }
        }

        /// <summary>
        /// Retourne les dates max, min des dossiers multiples de TempBudgAct01.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void RechDateDebFinTbaTbu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Reads the date range that drives the quarter names and is stored on every
            // TempBudgAct05 row. Both columns use Max, so vDateDebFrm receives the largest
            // tbaDateDebFrm and vDateFinFrm the largest tbaDateFinFrm among the selected rows.
            string szSql;
            ADODB.Recordset JeuEnrADO = new ADODB.RecordsetClass();

            szSql = "Select Max(tbaDateDebFrm) As DateDebFrm, ";
            szSql = szSql + "Max(tbaDateFinFrm) As DateFinFrm ";
            szSql = szSql + "From TempBudgAct01 ";
            // Uses the same EtatPriberel02 helper and arguments as the grouping Select in
            // RemplirTempBudgAct05WithTempBudgAct01, so the date range and the grouped rows come
            // from the same set of TempBudgAct01 rows.
            szSql = szSql + this.ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuEnrADO, szSql, strTbaTbqArg.strArg);
            // An aggregate Select without Group By yields one row, with null maxima when nothing
            // matches; those nulls reach the struct through vDateNullValueDbADODB. If RecordCount
            // is not above zero, the two struct dates keep whatever they held before.
            if (JeuEnrADO.RecordCount > 0)
            {
                strTbaTbqArg.vDateDebFrm = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuEnrADO, "DateDebFrm");
                strTbaTbqArg.vDateFinFrm = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuEnrADO, "DateFinFrm");
            }
            // Releases the local recordset whether or not a row was read.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuEnrADO);
        }

        #region "Remplir TempBudgAct05, regroupage, cumul pour les différents cumuls et temps d'arrêt reseignés en recordset"
        /// <summary>
        /// Mettre à zéro les élèments de la struct StruSommeTrim pour les nouveaux cumuls d'heures.
        /// </summary>
        /// <param name="strSommeTrimArg"></param>
        private void RazElementsStruSommeTrim(ref ConstantsTypes.StruSommeTrim strSommeTrimArg)
        {
            // Stores null, not 0. The accumulators pass the stored value through lfNullZero before
            // adding, and AddEnregRegroupeInTempBudgAct05 hands the nullable value to the field
            // writer as it is, so a quarter with no rows in the group is written from a null.
            strSommeTrimArg.vlfTrim01 = null;
            strSommeTrimArg.vlfTrim02 = null;
            strSommeTrimArg.vlfTrim03 = null;
            strSommeTrimArg.vlfTrim04 = null;
        }

        /// <summary>
        /// Mettre à zéro les élèments de la struct StruSommeAnnee pour les nouveaux cumuls d'heures.
        /// </summary>
        /// <param name="strSommeAnneeArg"></param>
        private void RazElementsStruSommeAnnee(ref ConstantsTypes.StruSommeAnnee strSommeAnneeArg)
        {
            // Clears the three yearly slots of one StruSommeAnnee to null, in the same way as the
            // quarter version above.
            strSommeAnneeArg.vlfAn01 = null;
            strSommeAnneeArg.vlfAn02 = null;
            strSommeAnneeArg.vlfAn03 = null;
        }

        /// <summary>
        /// Mettre à zéro les élèments de la struct StruRuptureTbu01GroupBy pour les nouvelles ruptures.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void RazElementsGroupByStruRuptTbu01(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Valeur utilisées pour la rupture 
            strTbaTbqArg.strRuptTbu.vszCodeEntite = null;
            // Clears every key and label the break test and the row writer read, so a new group
            // starts with no field left from the one before.
            strTbaTbqArg.strRuptTbu.vszCodeGroupe = null;
            strTbaTbqArg.strRuptTbu.vszCodeDossier = null;
            strTbaTbqArg.strRuptTbu.vszCodeMission = null;
            strTbaTbqArg.strRuptTbu.vszCodeMillesime = null;
            strTbaTbqArg.strRuptTbu.vszCodeProduit = null;
            strTbaTbqArg.strRuptTbu.vszCodeCollabo = null;
            strTbaTbqArg.strRuptTbu.szLibelleMission = null;
            strTbaTbqArg.strRuptTbu.szLibelleEntite = null;
            strTbaTbqArg.strRuptTbu.szLibelleGroupe = null;
            strTbaTbqArg.strRuptTbu.szLibelleDossier = null;
            strTbaTbqArg.strRuptTbu.szLibelleProduit = null;
            strTbaTbqArg.strRuptTbu.szLibelleCollabo = null;
            strTbaTbqArg.strRuptTbu.vszOrigData = null;
            strTbaTbqArg.strRuptTbu.viActiviteNonFacturable = null;
            strTbaTbqArg.strRuptTbu.viActiviteNonPrevue = null;
            strTbaTbqArg.strRuptTbu.vszLibelleMissionMillesime = null;
            strTbaTbqArg.strRuptTbu.vszCodeResponsableDossier = null;
            strTbaTbqArg.strRuptTbu.vszCodeExpertComptableSignataire = null;
            strTbaTbqArg.strRuptTbu.szLibelleResponsableDossier = null;
            strTbaTbqArg.strRuptTbu.szLibelleExpertComptableSignataire = null;
            strTbaTbqArg.strRuptTbu.vlNoEnregMission = null;

            // Valeur à cummuler 
            strTbaTbqArg.strRuptTbu.vlfSomMtFacture = null;
            // The five running totals start at null; InitCpteursFromStruRuptTbu01RegroupeEntete
            // then seeds them from the row that opens the group.
            strTbaTbqArg.strRuptTbu.vlfSomPrixRevient = null;
            strTbaTbqArg.strRuptTbu.vlfSomPxVente = null;
            strTbaTbqArg.strRuptTbu.vlfSomPxMinutes = null;
            strTbaTbqArg.strRuptTbu.vlfSomPxHeures = null;

            // All four quarter slots of each of the four quarter sums are cleared.
            // InitCpteursFromStruRuptTbu01RegroupeTrim fills only one quarter, so without this
            // reset the other three quarters of the previous group would be written again with the
            // next group.
            this.RazElementsStruSommeTrim(ref strTbaTbqArg.strRuptTbu.strTrimSomPxHeures);
            this.RazElementsStruSommeTrim(ref strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes);
            this.RazElementsStruSommeTrim(ref strTbaTbqArg.strRuptTbu.strTrimSomPxRevient);
            this.RazElementsStruSommeTrim(ref strTbaTbqArg.strRuptTbu.strTrimSomPxVente);
            // The yearly sums of the five measures are cleared in the same pass.
            this.RazElementsStruSommeAnnee(ref strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture);
            this.RazElementsStruSommeAnnee(ref strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient);
            this.RazElementsStruSommeAnnee(ref strTbaTbqArg.strRuptTbu.strAnneeSomPxVente);
            this.RazElementsStruSommeAnnee(ref strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes);
            this.RazElementsStruSommeAnnee(ref strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures);
        }
        #endregion 

 
        /// <summary>
        /// Déterminer le trimestre auquel appartient le mois courant en fonction du trimestre choisit.
        /// </summary>
        /// <param name="strNameTrimArg"></param>                    
        /// <param name="iMoisCourantArg"></param>
        /// <returns></returns>
        private int iRenvNoTrimPourTsd(ref ConstantsTypes.StruNameTrim strNameTrimArg, int iMoisCourantArg)
        {
            // Maps a month to a quarter 1 to 4 counted from iMoisTrimDateDebut, the month that
            // opens quarter 1. The result is the months elapsed since the start month, divided by
            // 3, truncated, plus 1. At most 11 months can elapse, so the result tops out at 4.
            int tRenvIntArgRet = 0;
            decimal DevDecimalTemp;
            int iCalcDifMoisBase;

            // Month 0 gives 0, which matches no case in the callers' switches, so such a row adds
            // to no quarter. A month above 12 is not trapped: start 1 and month 13 give 12 / 3 + 1
            // = 5, which also matches no case.
            if ((iMoisCourantArg == 0))
            {
                tRenvIntArgRet = 0;
            }
            else
            {
                // The current month is the start month or later in the calendar year, so the
                // elapsed months count forward directly.
                if (iMoisCourantArg >= strNameTrimArg.iMoisTrimDateDebut)
                {
                    iCalcDifMoisBase = iMoisCourantArg - strNameTrimArg.iMoisTrimDateDebut;
                    if (iCalcDifMoisBase >= 3)
                    {
                        DevDecimalTemp = iCalcDifMoisBase / (decimal)3;
                        // The divisor is decimal, so the quotient keeps its fraction and
                        // decimal.Truncate drops it. Start month 1 gives: month 4 is 3/3 = 1, so
                        // quarter 2; month 7 is 6/3 = 2, so quarter 3; month 10 is 9/3 = 3, so
                        // quarter 4. Month 5 is 4/3 = 1.33, truncated to 1, so quarter 2. Month 6
                        // is 5/3 = 1.67, truncated to 1, so quarter 2.
                        tRenvIntArgRet = System.Convert.ToInt32(decimal.Truncate(DevDecimalTemp)) + 1;
                    }
                    else
                    {
                        // Elapsed counts 0 to 2 are quarter 1. Start month 10 and current month 12
                        // give 2, so quarter 1, October to December.
                        tRenvIntArgRet = 1;
                    }
                }

                else
                {
                    // Months that come before the start month belong to the following calendar
                    // year. With start month 4 and current month 2 the count is 12 - 4 + 2 =
                    // 10, and 10/3 = 3.33 truncated to 3, plus 1 gives quarter 4.
                    iCalcDifMoisBase = 12 - strNameTrimArg.iMoisTrimDateDebut + iMoisCourantArg;
                    if (iCalcDifMoisBase >= 3)
                    {
                        DevDecimalTemp = iCalcDifMoisBase / (decimal)3;
                        // Same truncation as in the first branch. Start 7 and current month 6 give
                        // 12 - 7 + 6 = 11, and 11 / 3 = 3.67, truncated to 3, plus 1 gives quarter
                        // 4, the April to June quarter.
                        tRenvIntArgRet = System.Convert.ToInt32(decimal.Truncate(DevDecimalTemp)) + 1;
                    }
                    else
                    {
                        // When the wrapped count is less than 3, the month falls in the first
                        // quarter. Start month 11 and current month 1 give 12 - 11 + 1 = 2, so
                        // quarter 1.
                        tRenvIntArgRet = 1;
                    }
                }
            }
            // Always between 0 and 4 for months 0 to 12.
            return tRenvIntArgRet;
        }

        #region "Remplir TempBudgAct20, regroupage, cumul pour les différents cumuls d'heures ligne/total regroupé"

        /// <summary>
        /// Initialiser les valeurs du struct StruRuptTbu01GroupBy avec en entête les données du recordset TempBudgAct01.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void InitDataEnteteStruRuptTbu01FromTba(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Copies the group's codes and labels from the current row of JeuCmaOrigADO, which
            // must be positioned on a record. The next rows are compared against these values by
            // bTestAjoutHeureDebFinFromStruRuptTbu01Regroupe, and AddEnregRegroupeInTempBudgAct05
            // writes them for the group.
            strTbaTbqArg.strRuptTbu.vszCodeEntite = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeEntite");
            strTbaTbqArg.strRuptTbu.vszCodeGroupe = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeGroupe");
            strTbaTbqArg.strRuptTbu.vszCodeDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeDossier");
            strTbaTbqArg.strRuptTbu.vszCodeMission = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMission");
            strTbaTbqArg.strRuptTbu.vszCodeMillesime = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMillesime");
            strTbaTbqArg.strRuptTbu.vszCodeProduit = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeProduit");
            strTbaTbqArg.strRuptTbu.vszCodeCollabo = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeCollabo");


            // Labels come from the first row of the group only. The break test compares codes, not
            // these labels, so a different label on a later row of the same group does not reach
            // TempBudgAct05.
            strTbaTbqArg.strRuptTbu.szLibelleMission = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleMission");
            strTbaTbqArg.strRuptTbu.szLibelleEntite = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleEntite");
            strTbaTbqArg.strRuptTbu.szLibelleGroupe = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleGroupe");
            strTbaTbqArg.strRuptTbu.szLibelleDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleDossier");
            strTbaTbqArg.strRuptTbu.szLibelleProduit = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleProduit");
            strTbaTbqArg.strRuptTbu.szLibelleCollabo = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleCollabo");
            // The column names are shorter than the struct fields: tbaCodeRespDossier feeds
            // vszCodeResponsableDossier, and tbaCodeExpComptSign feeds
            // vszCodeExpertComptableSignataire. The break test and the row writer use the same
            // pairs.
            strTbaTbqArg.strRuptTbu.vszCodeResponsableDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeRespDossier");
            strTbaTbqArg.strRuptTbu.vszCodeExpertComptableSignataire = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeExpComptSign");
            strTbaTbqArg.strRuptTbu.szLibelleResponsableDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleRespDossier");
            strTbaTbqArg.strRuptTbu.szLibelleExpertComptableSignataire = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleExpComptSign");
            // The mission record number and the two activity flags are read as nullable integers;
            // the break test compares them through lNullZero.
            strTbaTbqArg.strRuptTbu.vlNoEnregMission = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaNoEnregMis");

            // The origin code and two activity flags also drive RensLibelleOrigDataForTbqTbuTbd
            // when the group is written, which derives the origin labels and sort orders for the
            // row.
            strTbaTbqArg.strRuptTbu.vszOrigData = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaOrigData");
            strTbaTbqArg.strRuptTbu.viActiviteNonFacturable = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonFacturable");
            strTbaTbqArg.strRuptTbu.viActiviteNonPrevue = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonPrevue");
            strTbaTbqArg.strRuptTbu.vszLibelleMissionMillesime = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleMissionMillesime");
        }

        /// <summary>
        /// Initialiser les valeurs du cumul avec les données en fonction des ruptures déjà initialisées.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void InitCpteursFromStruRuptTbu01RegroupeEntete(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The order matters. The reset nulls every key, total and quarter slot, and the copy
            // then refills keys and labels from the current row, leaving totals and quarters null
            // until the lines below.
            this.RazElementsGroupByStruRuptTbu01(ref strTbaTbqArg);
            this.InitDataEnteteStruRuptTbu01FromTba(ref strTbaTbqArg);

            // Totals are set to the row's values, not added, because this row opens a new group.
            // For example, a first row with 90 minutes sets vlfSomPxMinutes to 90 whatever the
            // previous group had reached.
            strTbaTbqArg.strRuptTbu.vlfSomMtFacture = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaMontantFacture");
            strTbaTbqArg.strRuptTbu.vlfSomPrixRevient = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua");
            strTbaTbqArg.strRuptTbu.vlfSomPxVente = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua");
            strTbaTbqArg.strRuptTbu.vlfSomPxMinutes = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal");
            strTbaTbqArg.strRuptTbu.vlfSomPxHeures = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal");
        }

        /// <summary>
        /// Initialiser les valeurs du cumul avec les données en fonction des ruptures déjà initialisées et du trimestre correspondant au cumul.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        private void InitCpteursFromStruRuptTbu01RegroupeTrim(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Stays 0 when tbaDatePourCumul is null, so such a row counts in the grand totals but
            // in no quarter.
            int tWhatTrim = 0;

            // Calls the Entete version first, which also clears every quarter slot, so exactly one
            // quarter holds a value afterwards, or none.
            this.InitCpteursFromStruRuptTbu01RegroupeEntete(ref strTbaTbqArg);

            if (!this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul"))
            {
                // lMoisDate extracts the month of tbaDatePourCumul, and iRenvNoTrimPourTsd places
                // it using the start month RensStruNameTrim stored in strNameTrim. That method
                // must have run first, or the quarters would not line up with the names written on
                // each row.
                tWhatTrim = iRenvNoTrimPourTsd(ref strTbaTbqArg.strNameTrim,
                    this.ClassesDAO.CopyLibrary.lMoisDate(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul")));
            }

            switch (tWhatTrim)
            {
                // The row seeds the cost, sale, minutes and hours slots of its quarter.
                // tbaMontantFacture has no quarter slot and only sets the grand total. With start
                // month 1, a row dated in August falls in quarter 3 and fills the vlfTrim03 slots.
                case 1:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim01 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim01 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim01 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim01 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal");
                    break;
                case 2:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim02 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim02 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim02 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim02 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal");
                    break;
                case 3:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim03 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim03 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim03 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim03 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal");
                    break;
                case 4:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim04 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim04 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim04 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal");
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim04 = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal");
                    break;
            }
        }
        
        /// <summary>
        /// Retourne si un changement de rupture a eu lieu pour pouvoir ajouter un enregistrement supplementaire.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        /// <returns></returns>
        public bool bTestAjoutHeureDebFinFromStruRuptTbu01Regroupe(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Starts false, and each enabled test can only set it to true. The result is therefore
            // true when any enabled break field of the current row differs from the group held in
            // strRuptTbu. All tests run, with no early return. With every bRupt flag off it stays
            // false, and the whole recordset folds into one TempBudgAct05 row.
            bool tRenvBooleanArgRet = false;

            // Both sides of each string comparison pass through szNullVide, so the stored value
            // and the row value are compared after the same normalization.
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeEntite &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeEntite) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeEntite")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeGroupe &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeGroupe) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeGroupe")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeDossier &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeDossier) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeDossier")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeMission &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeMission) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMission")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeMillesime &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeMillesime) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMillesime")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeProduit &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeProduit) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeProduit")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeCollabo &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeCollabo) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeCollabo")))
            {
                tRenvBooleanArgRet = true;
            }
            // Numeric keys pass through lNullZero on both sides before the comparison, the
            // counterpart of szNullVide for the string keys.
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptNoEnregMission &&
                this.ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strRuptTbu.vlNoEnregMission) != this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaNoEnregMis")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptOrigData &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszOrigData) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaOrigData")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptActiviteNonFacturable &&
                this.ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strRuptTbu.viActiviteNonFacturable) != this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonFacturable")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptActiviteNonPrevue &&
                this.ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strRuptTbu.viActiviteNonPrevue) != this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonPrevue")))
            {
                tRenvBooleanArgRet = true;
            }
            // The mission-vintage label is the only label that can cause a break; the other labels
            // are never compared.
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptLibelleMissionMillesime &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszLibelleMissionMillesime) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleMissionMillesime")))
            {
                tRenvBooleanArgRet = true;
            }
            // Compares the struct field with the shorter column name, the same pairing
            // InitDataEnteteStruRuptTbu01FromTba used when the group was seeded.
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptResponsableDossier &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeResponsableDossier) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeRespDossier")))
            {
                tRenvBooleanArgRet = true;
            }
            if (strTbaTbqArg.strOrderByTbaTbq.bRuptExpertComptableSignataire &&
                this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbu.vszCodeExpertComptableSignataire) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaCodeExpComptSign")))
            {
                tRenvBooleanArgRet = true;
            }

            // True means the group in strRuptTbu is complete and must be written before the
            // current row seeds the next one.
            return tRenvBooleanArgRet;
        }

        /// <summary>
        /// Renseigner les valeurs des champs pour le nom et l'année des 1-2-3-4 trimestres.
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strNameTrimArg"></param>
        private void RensTempSvTempsEntGrpNameTrim(ref ADODB.Recordset rcdArg, ref ConstantsTypes.StruNameTrim strNameTrimArg)
        {
            // Every grouped row receives the same four quarter names and year labels, so any row
            // of a run carries them. The year labels are null when RensStruNameTrim could not set
            // them.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim01Nom", strNameTrimArg.szNameTrim01);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim02Nom", strNameTrimArg.szNameTrim02);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim03Nom", strNameTrimArg.szNameTrim03);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim04Nom", strNameTrimArg.szNameTrim04);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim01Annee", strNameTrimArg.vszAnneeTrim01);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim02Annee", strNameTrimArg.vszAnneeTrim02);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim03Annee", strNameTrimArg.vszAnneeTrim03);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbuTrim04Annee", strNameTrimArg.vszAnneeTrim04);
        }


        /// <summary>
        /// Ajouter un enregistrement regroupé dans la table TempBudgAct05 en fonction des rupture activées et 
        /// suivre les ruptures de la requete rcdTbaTbq1.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        private void AddEnregRegroupeInTempBudgAct05(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            //Incrémenter le numéro d'enregistrement pour le nouvel enregistrement
            strTbaTbqArg.lNoEnregTbu = strTbaTbqArg.lNoEnregTbu + 1;

            // ---- Traitement strTbaTbqArg.RcdDestTbu

            // Ajout en enregistrement : sera renseigné à la fin avec Update
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbu, strTbaTbqArg.strArg);

            // ---- Renseigner les champs 
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuNoPoste", strTbaTbqArg.strArg.GetUserIdCoalaFrm());
            // tbuNoPoste and tbuCodeApplication receive the same values
            // szRenvWhereTbuNoPosteCodeApplication filters on, so the later total queries and
            // updates pick up the rows written here.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeApplication", strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            // Receives lNoEnregTbu after the increment at the top, so each row added in the run
            // gets a number one above the row added before it.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuNoEnreg", strTbaTbqArg.lNoEnregTbu);

            // ---- Le reste des champs du struRuptureTbu01GroupBy est renseigné car rupture à tous les niveaux
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeMillesime", strTbaTbqArg.strRuptTbu.vszCodeMillesime);
            // The group's codes are written from strRuptTbu, which still holds the finished group
            // even when the cursor already sits on the first row of the next group.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeMission", strTbaTbqArg.strRuptTbu.vszCodeMission);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeGroupe", strTbaTbqArg.strRuptTbu.vszCodeGroupe);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeEntite", strTbaTbqArg.strRuptTbu.vszCodeEntite);

            // Renseigner les champs éventuellement null avec un code null   
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeDossier", strTbaTbqArg.strRuptTbu.vszCodeDossier);
            // Any of these codes may be null when the source column was null; the field writer
            // receives the value as read.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeProduit", strTbaTbqArg.strRuptTbu.vszCodeProduit);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeCollabo", strTbaTbqArg.strRuptTbu.vszCodeCollabo);

            // The mission record number is written as an integer through the nullable value read
            // by vlNullValueDbADODB.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuNoEnregMission", strTbaTbqArg.strRuptTbu.vlNoEnregMission);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleMissionMillesime", strTbaTbqArg.strRuptTbu.vszLibelleMissionMillesime);

            // Ajout pour la rupture OrigData / flag spécifiques
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuOrigData", strTbaTbqArg.strRuptTbu.vszOrigData);
            // The two activity flags are written as integers next to the origin code; together
            // they form the origin part of the group key.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuActiviteNonFacturable", strTbaTbqArg.strRuptTbu.viActiviteNonFacturable);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuActiviteNonPrevue", strTbaTbqArg.strRuptTbu.viActiviteNonPrevue);

            // Fills labels and sort orders in strOrderByTbaTbq from the origin code and the two
            // flags, and the six writes below read them. The call must stay before those writes,
            // or the row would carry the labels computed for the previous group.
            this.ClassesDAO.EtatPriberelMois01.RensLibelleOrigDataForTbqTbuTbd(strTbaTbqArg.strRuptTbu.vszOrigData, strTbaTbqArg.strRuptTbu.viActiviteNonFacturable, strTbaTbqArg.strRuptTbu.viActiviteNonPrevue, ref strTbaTbqArg.strOrderByTbaTbq);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleOrigData01", strTbaTbqArg.strOrderByTbaTbq.szLibelleComplet01);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleReduitOrigData01", strTbaTbqArg.strOrderByTbaTbq.szLibelleReduit01);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuOrderByOrigData01", strTbaTbqArg.strOrderByTbaTbq.lOrderByOrigData01);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleOrigData02", strTbaTbqArg.strOrderByTbaTbq.szLibelleComplet02);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleReduitOrigData02", strTbaTbqArg.strOrderByTbaTbq.szLibelleReduit02);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuOrderByOrigData02", strTbaTbqArg.strOrderByTbaTbq.lOrderByOrigData02);

            // The responsible and signing codes come from the struct fields seeded from
            // tbaCodeRespDossier and tbaCodeExpComptSign.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeRespDossier", strTbaTbqArg.strRuptTbu.vszCodeResponsableDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuCodeExpComptSign", strTbaTbqArg.strRuptTbu.vszCodeExpertComptableSignataire);

            // ---- Les champs suivants proviennent de tables de référenace qui sont alimentées en cascade avec les codes de la rupture
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleRespDossier", strTbaTbqArg.strRuptTbu.szLibelleResponsableDossier);
            // Labels come from the first row of the group, as copied by
            // InitDataEnteteStruRuptTbu01FromTba.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleExpComptSign", strTbaTbqArg.strRuptTbu.szLibelleExpertComptableSignataire);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleMission", strTbaTbqArg.strRuptTbu.szLibelleMission);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleEntite", strTbaTbqArg.strRuptTbu.szLibelleEntite);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleGroupe", strTbaTbqArg.strRuptTbu.szLibelleGroupe);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleDossier", strTbaTbqArg.strRuptTbu.szLibelleDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleProduit", strTbaTbqArg.strRuptTbu.szLibelleProduit);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuLibelleCollabo", strTbaTbqArg.strRuptTbu.szLibelleCollabo);

            // ---- Renseigner les champs pour la plage de date d'exécution (debut et fin) pour pouvoir déterminer 
            // le nom des 4 trimestres et l'année correspondante de chaque trimestre dans le tableau
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuDateDebFrm", strTbaTbqArg.vDateDebFrm);
            // The run's date range from RechDateDebFinTbaTbu is written on every row with the
            // quarter names and years, so each row states the period its quarters refer to.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuDateFinFrm", strTbaTbqArg.vDateFinFrm);
            // The quarter names and year labels are the same for the whole run; the struct is
            // passed by ref but is only read.
            this.RensTempSvTempsEntGrpNameTrim(ref strTbaTbqArg.strRcdDestTbu.rcdDest, ref strTbaTbqArg.strNameTrim);


            // ---- Renseigner les champs des sommes à afficher suviant les ruptures

            // la structure struRuptureTbu01GroupBy étant initialisés au cumul voulus, initialiser sur le recordset
                        
            // ------------- TOTAL GENERAL

            // Somme Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTotalGenPrixRevientTotal", strTbaTbqArg.strRuptTbu.vlfSomPrixRevient);

            // Somme Prix vente
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTotalGenPrixVenteTotal", strTbaTbqArg.strRuptTbu.vlfSomPxVente);

            // Somme Prix vente - Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTotalGenEcartPrixVentePrixRevientTotal", this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPxVente) - this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPrixRevient));

            // Somme en Temps en minutes
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTotalGenDureeMinutesTotal", strTbaTbqArg.strRuptTbu.vlfSomPxMinutes);

            // Somme en Temps en heures
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTotalGenHeureDecimaleTotal", strTbaTbqArg.strRuptTbu.vlfSomPxHeures);
 
            // ---- trim 01
            // Somme Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim01PrixRevientTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim01);

            // Somme Prix vente
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim01PrixVenteTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim01);

            // Somme Prix vente - Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim01EcartPrixVentePrixRevientTotal", this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim01) - this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim01));

            // Somme en Temps en minutes
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim01DureeMinutesTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim01);

            // Somme en Temps en heures
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim01HeureDecimaleTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim01);

            // ---- trim 02
            // Somme Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim02PrixRevientTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim02);

            // Somme Prix vente
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim02PrixVenteTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim02);

            // Somme Prix vente - Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim02EcartPrixVentePrixRevientTotal", this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim02) - this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim02));

            // Somme en Temps en minutes
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim02DureeMinutesTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim02);

            // Somme en Temps en heures
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim02HeureDecimaleTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim02);

            // ---- trim 03

            // Somme Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim03PrixRevientTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim03);

            // Somme Prix vente
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim03PrixVenteTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim03);

            // Somme Prix vente - Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim03EcartPrixVentePrixRevientTotal", this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim03) - this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim03));

            // Somme en Temps en minutes
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim03DureeMinutesTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim03);

            // Somme en Temps en heures
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim03HeureDecimaleTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim03);

            // ---- trim 04

            // Somme Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim04PrixRevientTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim04);

            // Somme Prix vente
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim04PrixVenteTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim04);

            // Somme Prix vente - Prix revient
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim04EcartPrixVentePrixRevientTotal", this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim04) - this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim04));

            // Somme en Temps en minutes
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim04DureeMinutesTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim04);

            // Somme en Temps en heures
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim04HeureDecimaleTotal", strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim04);


            // ---- Somme des minutes de chaque trimestre et du total en chaîne Heure:Minute
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim01HourMinChaineTotal", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim01)), false, null));
            // Each quarter's minute sum passes through lfNullZero and lNombreDoubleToInt before
            // szCalcTotMinuteInStringHeureMin formats it, so the string is always built from an
            // integer minute count, even for a quarter the group never reached.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim02HourMinChaineTotal", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim02)), false, null));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim03HourMinChaineTotal", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim03)), false, null));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTrim04HourMinChaineTotal", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim04)), false, null));
            // The grand-total string uses the group's own minute total, not the four quarters, so
            // it includes rows with a null tbaDatePourCumul that no quarter received.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbu.rcdDest, "tbuTotalGenHourMinChaineTotal", this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPxMinutes)), false, null));

            // Mettre à jour l'enregistrement dans la base de donnée            
            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbu, strTbaTbqArg.strArg);
        }

        /// <summary>
        /// Som les valeurs du struct StruRuptureTbu01GroupBy avec en entête les données du recordset TempBudgAct01.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void CumulNbrHeuresFromTbqRegroupeEnteteStruRuptTbu01(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Adds the current row to the group's running totals. Both sides pass through
            // lfNullZero, so a null total or a null column does not stop the addition. A group at
            // 90 minutes with a row of 45 reaches 135.
            strTbaTbqArg.strRuptTbu.vlfSomMtFacture = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomMtFacture) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaMontantFacture"));
            strTbaTbqArg.strRuptTbu.vlfSomPrixRevient = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPrixRevient) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua"));
            strTbaTbqArg.strRuptTbu.vlfSomPxVente = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPxVente) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua"));
            // Minutes and decimal hours are summed separately from their own columns; neither is
            // derived from the other here.
            strTbaTbqArg.strRuptTbu.vlfSomPxMinutes = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPxMinutes) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal"));
            strTbaTbqArg.strRuptTbu.vlfSomPxHeures = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPxHeures) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal"));
        }

        /// <summary>
        /// Som les valeurs du cumul avec les données en fonction des ruptures déjà initialisées et du trimestre correspondant au cumul.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        private void CumulNbrHeuresFromTbqRegroupeTrim(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {

            // Stays 0 when tbaDatePourCumul is null; the row then adds only to the grand totals.
            int tWhatTrim = 0;

            // Grand totals are updated before the quarter, and regardless of whether the row has a
            // date.
            this.CumulNbrHeuresFromTbqRegroupeEnteteStruRuptTbu01(ref strTbaTbqArg);

            if (!this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul"))
            {
                // Uses the same start month as the seeding method, so every row of a group is
                // placed against the same quarter boundaries.
                tWhatTrim = iRenvNoTrimPourTsd(ref strTbaTbqArg.strNameTrim,
                    this.ClassesDAO.CopyLibrary.lMoisDate(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul")));
            }

            switch (tWhatTrim)
            {
                // Adds the row into its quarter's four slots. With start month 1, a row dated in
                // May is quarter 2; its 60 minutes turn a vlfTrim02 of 30 into 90, and the other
                // quarters stay unchanged.
                case 1:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim01 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim01) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim01 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim01) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim01 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim01) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim01 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim01) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal"));
                    break;
                case 2:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim02 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim02) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim02 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim02) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim02 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim02) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim02 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim02) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal"));
                    break;
                case 3:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim03 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim03) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim03 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim03) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim03 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim03) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim03 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim03) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal"));
                    break;
                case 4:
                    strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim04 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxRevient.vlfTrim04) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim04 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxVente.vlfTrim04) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim04 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxMinutes.vlfTrim04) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal"));
                    strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim04 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strTrimSomPxHeures.vlfTrim04) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal"));
                    break;
            }

        }

        /// <summary>
        /// Remplir la TempBudgAct05 avec les regroupements sur les données TempBudgAct01.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        private void RemplirTempBudgAct05WithTempBudgAct01(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Holds the Select text for the grouping pass.
            string szSql;
            // Becomes true when the top of the loop finds the cursor at EOF, which ends the loop.
            bool tFin;
            // True until the first row has seeded the group; later groups are seeded right after
            // their break is written.
            bool tPremRupt;

            // Pour le premier enregistrement, ne pas ajouter
            bool tExisteRupt; // Pour la première rupture, ne pas positionner le curseur en Next avant

            // Select * brings every column the seeding, cumulative and break helpers read by name,
            // including tbaDatePourCumul and all the break columns.
            szSql = "Select * From TempBudgAct01 ";
            szSql = szSql + this.ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            // The Order By must sort on the fields the bRupt flags test, because the loop only
            // compares each row with the group before it. Rows with equal keys that are not
            // adjacent would produce separate TempBudgAct05 rows.
            szSql = szSql + " Order By " + this.ClassesDAO.EtatPriberelMois01.szRenvClauseOrderByWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);

            // The source recordset is kept in the struct, so the seeding, cumulative and break
            // helpers read the current row without receiving it as an argument.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
            {
                // Places the cursor on the first row before the loop; with no rows this block is
                // skipped and no TempBudgAct05 row is written.
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();

                // Mettre à zéro les valeurs des ruptures du regroupage au premier passage
                tFin = false;
                // Marks that the first row still has to seed the group.
                tPremRupt = true;

                // Clears the group before the first seeding, so nothing from an earlier use of the
                // struct is compared or written.
                this.RazElementsGroupByStruRuptTbu01(ref strTbaTbqArg);

                // Trace for sorted keys A, A, B. Pass 1 seeds from A1, moves to A2, finds no break
                // and adds A2. Pass 2 moves to B1, detects the break, writes group A and seeds
                // from B1. Pass 3 moves to EOF and writes group B. Pass 4 sees EOF and stops. A
                // single row is seeded, then written by the end-of-data branch.
                while (!tFin)
                {
                    if (strTbaTbqArg.JeuCmaOrigADO.EOF == false)
                    {
                        // Only runs on the first pass, because later groups are re-seeded inside
                        // the break branch.
                        if ((tPremRupt == true))
                        {
                            tPremRupt = false;
                            this.InitCpteursFromStruRuptTbu01RegroupeTrim(ref strTbaTbqArg);
                        }

                        // Lire l'enregistrement suivant le regroupe 
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();

                        // The cursor moved before this test, so the break check and the cumulative
                        // add always apply to a row not yet counted.
                        if (strTbaTbqArg.JeuCmaOrigADO.EOF == false)
                        {
                            // Tester le regroupage et la rupture pour sommer ou cumuler
                            tExisteRupt = this.bTestAjoutHeureDebFinFromStruRuptTbu01Regroupe(ref strTbaTbqArg);
                            // The break is detected on the first row of the new group. The group
                            // written here is therefore the one in strRuptTbu, and only after the
                            // write is the struct re-seeded from the current row.
                            if (tExisteRupt == true)
                            {
                                // Ajouter un enregistrement regroupé dans TempBudgAct05
                                this.AddEnregRegroupeInTempBudgAct05(ref strTbaTbqArg);
                                // Réinitialiser les cumuls aux valeurs des ruptures
                                this.InitCpteursFromStruRuptTbu01RegroupeTrim(ref strTbaTbqArg);
                            }
                            else
                            {
                                // ---- Tester le Trim pour savoir dans quel Totalisateur mettre le cumul 
                                this.CumulNbrHeuresFromTbqRegroupeTrim(ref strTbaTbqArg);
                            }

                        }
                        else
                        {
                            // Ajouter le dernier enregistrement
                            this.AddEnregRegroupeInTempBudgAct05(ref strTbaTbqArg);
                        }
                    }
                    else
                    {
                        // EOF at the top of a pass means the last group was already written by the
                        // end-of-data branch in the previous pass.
                        tFin = true;
                    }
                }
            }
            // Closed whether or not any row was read.
            strTbaTbqArg.JeuCmaOrigADO.Close();
        }


        /// <summary>
        /// Clause Where du NoPoste et de CodeApplication de la TempBudgAct05.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        /// <param name="bWithWhereArg"></param>
        /// <param name="bWithAliasTableNameArg"></param>
        /// <returns></returns>
        public string szRenvWhereTbuNoPosteCodeApplication(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            // Empty or "TempBudgAct05." so the same filter can serve single-table Selects and
            // Updates whose conditions name the table.
            string szNameTable;
            string tRenvStringArgRet;

            // The prefixed form is used inside Update statements, the plain form inside the
            // grouping Selects.
            if (bWithAliasTableNameArg)
            {
                szNameTable = "TempBudgAct05.";
            }
            else
            {
                szNameTable = "";
            }

            // Starts empty, so with bWithWhereArg false the text begins directly with the first
            // column; callers then put " And " in front themselves.
            tRenvStringArgRet = "";
            if (bWithWhereArg)
            {
                // The leading space lets the result be appended directly after "From TempBudgAct05
                // " or after a SET list. With both flags true the text reads " Where
                // TempBudgAct05.tbuNoPoste = ... And TempBudgAct05.tbuCodeApplication = ...".
                tRenvStringArgRet = tRenvStringArgRet + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
            }

            // Compares with the GetUserIdCoalaFrm value, the same one
            // AddEnregRegroupeInTempBudgAct05 writes into tbuNoPoste, formatted by
            // szRenvChaineSQL.
            tRenvStringArgRet = tRenvStringArgRet + szNameTable + "tbuNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            tRenvStringArgRet = tRenvStringArgRet + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
            tRenvStringArgRet = tRenvStringArgRet + szNameTable + "tbuCodeApplication = ";
            // Compares with vszCodeApplicationTbaTbqFrm, set by the entry point before any row is
            // written.
            tRenvStringArgRet = tRenvStringArgRet + this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

            return tRenvStringArgRet;
        }

        /// <summary>
        /// Sommer les temps déjà calculés en minutes pour les 4 trimestres par la tempo ou directement sur les enregs
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void RechSommeTotAnHourMinChaineOnTbu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Resets lTotAn, then adds the four quarter minute sums of the current rcdTpi row,
            // each converted with lNombreDoubleToInt. rcdTpi must sit on a row of a query built
            // with szRenvQrySumFieldsHourMinChaineTbu, because these aliases come from it. Rows
            // with a null tbaDatePourCumul are in no quarter, so they are not part of this total.
            strTbaTbqArg.lTotAn = 0;
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04DureeMinutesTotalPlanNb")));
        }

        /// <summary>
        /// Renvoit la query SQL de la somme des heures à mettre à zéro pour le prochain cumul
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        /// <returns></returns>
        private string szRenvQrySumFieldsHourMinChaineTbu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            string tRenvStringArgRet;
            // Somme en Temps en minutes pour 4 trim
            tRenvStringArgRet = "Sum(tbuTrim01DureeMinutesTotal) As SomTrim01DureeMinutesTotalPlanNb, ";
            tRenvStringArgRet = tRenvStringArgRet + "Sum(tbuTrim02DureeMinutesTotal) As SomTrim02DureeMinutesTotalPlanNb, ";
            tRenvStringArgRet = tRenvStringArgRet + "Sum(tbuTrim03DureeMinutesTotal) As SomTrim03DureeMinutesTotalPlanNb, ";
            tRenvStringArgRet = tRenvStringArgRet + "Sum(tbuTrim04DureeMinutesTotal) As SomTrim04DureeMinutesTotalPlanNb ";

            // Always reads TempBudgAct05, the table the grouping pass has just filled.
            tRenvStringArgRet = tRenvStringArgRet + "From TempBudgAct05 ";

            // Filtrer sur le poste, l'application de balisage pour limiter le nombre d'enregistrements
            tRenvStringArgRet = tRenvStringArgRet + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            return tRenvStringArgRet;
        }

        /// <summary>
        /// Renvoyer la partie SQL de l'update pour les sommes Nbr Heures pour les 4 trimestres et le total + selectionner les éléments pour le total par mission
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        /// <param name="szSuffixeArg"></param>
        /// <returns></returns>
        private string szQryUpdateFieldsMonthHourMinChaineOnTbu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, string szSuffixeArg)
        {
            // Holds the SET list built from the current rcdTpi row.
            string tRenvStringArgRet;

            // Heure minute Chaine
            tRenvStringArgRet = "tbuTrim01HourMinChaine" + szSuffixeArg + " = ";
            tRenvStringArgRet = tRenvStringArgRet + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim01DureeMinutesTotalPlanNb"))), false, null), true);
            tRenvStringArgRet = tRenvStringArgRet + "tbuTrim02HourMinChaine" + szSuffixeArg + " = ";
            tRenvStringArgRet = tRenvStringArgRet + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim02DureeMinutesTotalPlanNb"))), false, null), true);
            tRenvStringArgRet = tRenvStringArgRet + "tbuTrim03HourMinChaine" + szSuffixeArg + " = ";
            tRenvStringArgRet = tRenvStringArgRet + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim03DureeMinutesTotalPlanNb"))), false, null), true);
            tRenvStringArgRet = tRenvStringArgRet + "tbuTrim04HourMinChaine" + szSuffixeArg + " = ";
            tRenvStringArgRet = tRenvStringArgRet + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomTrim04DureeMinutesTotalPlanNb"))), false, null), true);
            tRenvStringArgRet = tRenvStringArgRet + "tbuTotalGenHourMinChaine" + szSuffixeArg + " = ";
            // This last assignment passes false to szRenvChaineSQL where the first four pass true;
            // it is the one directly followed by the Where part the callers append.
            tRenvStringArgRet = tRenvStringArgRet + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.lTotAn, false, null), false);

            return tRenvStringArgRet;
        }

        /// <summary>
        /// For each folder and collaborator pair among this run's TempBudgAct05 rows, sums the four
        /// quarter minute columns and writes the formatted strings into the DosColl columns of
        /// every row of that pair. rcdTpi is shared with the two helpers, so it must stay on the
        /// group row while the Update text is built.
        /// </summary>
        private void RensFieldTbuHourMinChaineTotalDosColl(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            string szSql;
            bool tFin;

            // The group columns come before the sums, which the helper supplies with From and
            // Where; Group By is appended after the Where.
            szSql = "Select tbuCodeDossier, tbuCodeCollabo, ";
            szSql = szSql + this.szRenvQrySumFieldsHourMinChaineTbu(ref strTbaTbqArg);
            szSql = szSql + " Group By tbuCodeDossier, tbuCodeCollabo";

            // rcdTpi lives in the struct, so RechSommeTotAnHourMinChaineOnTbu and
            // szQryUpdateFieldsMonthHourMinChaineOnTbu read the same current row this loop moves
            // through.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            {
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
                tFin = false;
                while (!tFin)
                {
                    if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF == false)
                    {
                        // Computes lTotAn for this group before the SET list that uses it is
                        // built.
                        this.RechSommeTotAnHourMinChaineOnTbu(ref strTbaTbqArg);
                        szSql = "UPDATE TempBudgAct05 SET ";
                        szSql = szSql + this.szQryUpdateFieldsMonthHourMinChaineOnTbu(ref strTbaTbqArg, "DosColl");
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                        // The Update targets one group by its folder and collaborator codes, then
                        // by the prefixed workstation and application filter.
                        szSql = szSql + "tbuCodeDossier = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbuCodeDossier"), false);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + "tbuCodeCollabo = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbuCodeCollabo"), false);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, true);
                        // One Update per group, run on strTbaSql with dialogs and program exit
                        // both disabled for exceptions.
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        // Advances to the next group; EOF then ends the loop at the top of the
                        // next pass.
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
                    }
                    else
                    {
                        tFin = true;
                    }
                }
            }
            // Closed even when the query returned no group.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }

        /// <summary>
        /// Same pass per product and mission, writing the MisAct01 columns on every row of each
        /// pair.
        /// </summary>
        private void RensFieldTbuHourMinChaineTotalMisAct01(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            string szSql;
            bool tFin;

            // Groups by product and mission, the pair the Update below matches on.
            szSql = "Select tbuCodeProduit, tbuCodeMission, ";
            szSql = szSql + this.szRenvQrySumFieldsHourMinChaineTbu(ref strTbaTbqArg);
            szSql = szSql + " Group By tbuCodeProduit, tbuCodeMission";

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            {
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
                tFin = false;
                while (!tFin)
                {
                    if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF == false)
                    {
                        this.RechSommeTotAnHourMinChaineOnTbu(ref strTbaTbqArg);
                        szSql = "UPDATE TempBudgAct05 SET ";
                        szSql = szSql + this.szQryUpdateFieldsMonthHourMinChaineOnTbu(ref strTbaTbqArg, "MisAct01");
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + "tbuCodeMission = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbuCodeMission"), false);
                        // The product condition is appended through szAjoutFieldStringClauseWhere,
                        // not written inline like the mission condition above it.
                        szSql = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSql, "tbuCodeProduit", this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbuCodeProduit"), "=", true, true);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, true);
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
                    }
                    else
                    {
                        tFin = true;
                    }
                }
            }
            // Closed whether or not the loop ran.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }

        /// <summary>
        /// Sums the quarter minutes over all of this run's rows and writes the TotGen strings on
        /// every one of them, with a single Update.
        /// </summary>
        private void RensFieldTbuHourMinChaineTotalTotGen(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            string szSql;

            szSql = "Select ";
            szSql = szSql + this.szRenvQrySumFieldsHourMinChaineTbu(ref strTbaTbqArg);
            // No Group By here, so the query returns the run's totals in one row.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            {
                // An aggregate without Group By yields one row even when no row matches, with null
                // sums; the Update then matches no TempBudgAct05 row.
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
                this.RechSommeTotAnHourMinChaineOnTbu(ref strTbaTbqArg);
                szSql = "UPDATE TempBudgAct05 SET ";
                szSql = szSql + this.szQryUpdateFieldsMonthHourMinChaineOnTbu(ref strTbaTbqArg, "TotGen");
                // Unlike the grouped passes, the helper emits its own Where keyword here, because
                // no other condition comes before it.
                szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, true);
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }

        /// <summary>
        /// Same pass per collaborator alone, writing the Coll columns.
        /// </summary>
        private void RensFieldTbuHourMinChaineTotalCollabo(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            string szSql;
            bool tFin;

            szSql = "Select tbuCodeCollabo, ";
            szSql = szSql + this.szRenvQrySumFieldsHourMinChaineTbu(ref strTbaTbqArg);
            // Groups by collaborator code only; the Update below matches on that code plus the run
            // filter.
            szSql = szSql + " Group By tbuCodeCollabo";

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
            {
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
                tFin = false;
                while (!tFin)
                {
                    if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF == false)
                    {
                        // lTotAn is recomputed for each collaborator before the SET list reads it.
                        this.RechSommeTotAnHourMinChaineOnTbu(ref strTbaTbqArg);
                        szSql = "UPDATE TempBudgAct05 SET ";
                        szSql = szSql + this.szQryUpdateFieldsMonthHourMinChaineOnTbu(ref strTbaTbqArg, "Coll");
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + "tbuCodeCollabo = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbuCodeCollabo"), false);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, true);
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
                    }
                    else
                    {
                        tFin = true;
                    }
                }
            }
            // Closed once all collaborator groups are written.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }




        /// <summary>
        /// Renseigner les totaux des PxVente-PxRevient pour les totalisateurs par dossier / collabo
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        private void RensFieldTbuPVPRTotalDosColl(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Sums the per-row grand-total sale and cost prices by folder and collaborator, and
            // writes both sums into the DosColl price columns of every row of each pair. It uses
            // its own local recordset, not rcdTpi.
            bool tFin;
            string szSql;
            // Local recordset, released at the end through CloseNothingRecordSetADO.
            ADODB.Recordset JeuStrEnrADO = new ADODB.RecordsetClass();

            // Rensigner les Sommes PxVente - PxRevient suivant total par dossier / collabo
            szSql = "Select tbuCodeDossier, tbuCodeCollabo, ";
            // Sums the tbuTotalGen price columns each row received when the grouping pass wrote
            // it.
            szSql = szSql + "Sum(tbuTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szSql = szSql + "Sum(tbuTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szSql = szSql + "From TempBudgAct05 ";
            // Filtrer sur le poste, l'application de balisage pour limiter le nombre d'enregistrements
            szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szSql = szSql + " Group By tbuCodeDossier, tbuCodeCollabo";
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuStrEnrADO, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (JeuStrEnrADO.RecordCount > 0)
            {
                JeuStrEnrADO.MoveFirst();
                tFin = false;
                while (!tFin)
                {
                    if (JeuStrEnrADO.EOF == false)
                    {
                        szSql = "UPDATE TempBudgAct05 SET ";
                        szSql = szSql + "tbuTotalGenPrixVenteDosColl = ";
                        // szRenvNbreSQLDouble formats the sum with the decimal count
                        // lRenvNbreDecimalesForMonnaie returns. The third argument is true here
                        // and false on the second value, which is the last assignment before the
                        // Where.
                        szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixVenteTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                        szSql = szSql + "tbuTotalGenPrixRevientDosColl = ";
                        szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixRevientTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                        // Matches the group by folder and collaborator code; the run filter
                        // follows with the table prefix.
                        szSql = szSql + "tbuCodeDossier = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuStrEnrADO, "tbuCodeDossier"), false);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + "tbuCodeCollabo = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuStrEnrADO, "tbuCodeCollabo"), false);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, true);
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        // Next group; the loop stops at EOF on the following pass.
                        JeuStrEnrADO.MoveNext();
                    }
                    else
                    {
                        tFin = true;
                    }
                }
            }
            // Released whether or not any group was found.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuStrEnrADO);
        }

        /// <summary>
        /// Writes the run's overall sale and cost sums into the TotGen price columns of every row,
        /// with one aggregate and one Update.
        /// </summary>
        private void RensFieldTbuPVPRTotalTotGen(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            string szSql;
            ADODB.Recordset JeuStrEnrADO = new ADODB.RecordsetClass();

            szSql = "Select ";
            szSql = szSql + "Sum(tbuTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szSql = szSql + "Sum(tbuTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szSql = szSql + "From TempBudgAct05 ";
            // Filtrer sur le poste, l'application de balisage pour limiter le nombre d'enregistrements
            szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuStrEnrADO, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (JeuStrEnrADO.RecordCount > 0)
            {
                JeuStrEnrADO.MoveFirst();
                szSql = "UPDATE TempBudgAct05 SET ";
                szSql = szSql + "tbuTotalGenPrixVenteTotGen = ";
                // Same formatting and separator pattern as the grouped price passes.
                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixVenteTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                szSql = szSql + "tbuTotalGenPrixRevientTotGen = ";
                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixRevientTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                // Emits its own Where keyword, since no other condition precedes it.
                szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, true);
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuStrEnrADO);
        }

        /// <summary>
        /// Same price pass per product and mission, writing the MisAct01 columns.
        /// </summary>
        private void RensFieldTbuPVPRTotalMisAct01(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            bool tFin;
            string szSql;
            ADODB.Recordset JeuStrEnrADO = new ADODB.RecordsetClass();

            szSql = "Select tbuCodeProduit, tbuCodeMission, ";
            szSql = szSql + "Sum(tbuTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szSql = szSql + "Sum(tbuTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szSql = szSql + "From TempBudgAct05 ";
            // Filtrer sur le poste, l'application de balisage pour limiter le nombre d'enregistrements
            szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szSql = szSql + " Group By tbuCodeProduit, tbuCodeMission";
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuStrEnrADO, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (JeuStrEnrADO.RecordCount > 0)
            {
                JeuStrEnrADO.MoveFirst();
                tFin = false;
                while (!tFin)
                {
                    if (JeuStrEnrADO.EOF == false)
                    {
                        szSql = "UPDATE TempBudgAct05 SET ";
                        szSql = szSql + "tbuTotalGenPrixVenteMisAct01 = ";
                        szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixVenteTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                        szSql = szSql + "tbuTotalGenPrixRevientMisAct01 = ";
                        szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixRevientTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + "tbuCodeMission = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuStrEnrADO, "tbuCodeMission"), false);
                        // The product condition goes through szAjoutFieldStringClauseWhere, as in
                        // the product and mission time-string pass.
                        szSql = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSql, "tbuCodeProduit", this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuStrEnrADO, "tbuCodeProduit"), "=", true, true);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, true);
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        JeuStrEnrADO.MoveNext();
                    }
                    else
                    {
                        tFin = true;
                    }
                }
            }
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuStrEnrADO);
        }

        /// <summary>
        /// Same price pass per collaborator, writing the Coll columns.
        /// </summary>
        private void RensFieldTbuPVPRTotalColl(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            bool tFin;
            string szSql;
            ADODB.Recordset JeuStrEnrADO = new ADODB.RecordsetClass();

            szSql = "Select tbuCodeCollabo, ";
            szSql = szSql + "Sum(tbuTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szSql = szSql + "Sum(tbuTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szSql = szSql + "From TempBudgAct05 ";
            // Filtrer sur le poste, l'application de balisage pour limiter le nombre d'enregistrements
            szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szSql = szSql + " Group By tbuCodeCollabo";
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuStrEnrADO, szSql, strTbaTbqArg.strArg);
            // Si aucun enreg, les champs seront null mais sera fait à la fin    
            if (JeuStrEnrADO.RecordCount > 0)
            {
                JeuStrEnrADO.MoveFirst();
                tFin = false;
                while (!tFin)
                {
                    if (JeuStrEnrADO.EOF == false)
                    {
                        szSql = "UPDATE TempBudgAct05 SET ";
                        szSql = szSql + "tbuTotalGenPrixVenteColl = ";
                        szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixVenteTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                        szSql = szSql + "tbuTotalGenPrixRevientColl = ";
                        szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuStrEnrADO, "SomTotalGenPrixRevientTotal"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                        // Matches on collaborator code only, then on the run filter.
                        szSql = szSql + "tbuCodeCollabo = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuStrEnrADO, "tbuCodeCollabo"), false);
                        szSql = szSql + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                        szSql = szSql + this.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, false, true);
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        JeuStrEnrADO.MoveNext();
                    }
                    else
                    {
                        tFin = true;
                    }
                }
            }
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuStrEnrADO);
        }
        #endregion

        #region "Regroupages on TempBudgAct05"

        /// <summary>
        /// Lancer la création, regroupement et totalisation de la table TempBudgAct05 avec les données de la table TempBudgAct01.
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void LancerRemplirTempBudgAct05WithTempBudgAct01WithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Stores tbu as the radical in the shared order-by struct before any helper that
            // receives strOrderByTbaTbq runs.
            strTbaTbqArg.strOrderByTbaTbq.szRadicalTempBudgAct = "tbu";
            // The application code read here is what AddEnregRegroupeInTempBudgAct05 writes into
            // tbuCodeApplication, what every Where clause filters on, and what the deletions below
            // receive.
            strTbaTbqArg.vszCodeApplicationTbaTbqFrm = strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
            // Copies the filter flag from the form filter into the struct itself before the
            // grouping pass.
            strTbaTbqArg.bCongesPayesRttSeuls = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;

            // Connexion 
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Retourner les dates max et min des dossiers pour le debut et la fin de la plage d'exécution
            this.RechDateDebFinTbaTbu(ref strTbaTbqArg);

            // Rensigner les noms des trimestres à afficher.
            this.RensStruNameTrim(ref strTbaTbqArg.strNameTrim, ref strTbaTbqArg.vDateDebFrm, ref strTbaTbqArg.vDateFinFrm);

            // Clears TempBudgAct05 and six other temporary tables for this application code before
            // refilling. The total queries filter TempBudgAct05 only by workstation and
            // application code, so rows left here would be summed with the new ones.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct05(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct20(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct14(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct21(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct22(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct23(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct18(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            // Prepares the destination recordset in strRcdDestTbu, through which
            // AddEnregRegroupeInTempBudgAct05 adds each grouped row.
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbu, strTbaTbqArg.strArg);

            // Faire les regroupements, sommes, cumuls
            this.RemplirTempBudgAct05WithTempBudgAct01(ref strTbaTbqArg);

            // Fermer l'enregistrement du recordset 
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbu, strTbaTbqArg.strArg);

            // Additionner les temps en HH:MM
            this.RensFieldTbuHourMinChaineTotalDosColl(ref strTbaTbqArg);
            // The time-string and price passes only read and update TempBudgAct05 through their
            // own queries, so they run after every grouped row is written and the destination
            // recordset is closed. RechDateDebFinTbaTbu and RensStruNameTrim above must come
            // before the grouping pass, which needs the quarter start month.
            this.RensFieldTbuHourMinChaineTotalTotGen(ref strTbaTbqArg);
            this.RensFieldTbuHourMinChaineTotalMisAct01(ref strTbaTbqArg);
            this.RensFieldTbuHourMinChaineTotalCollabo(ref strTbaTbqArg);

            // Renseigner les totaux des PxVente-PxRevient
            this.RensFieldTbuPVPRTotalDosColl(ref strTbaTbqArg);
            // The price passes write different columns from the time-string passes, so their
            // relative order does not change the results.
            this.RensFieldTbuPVPRTotalTotGen(ref strTbaTbqArg);
            this.RensFieldTbuPVPRTotalMisAct01(ref strTbaTbqArg);
            this.RensFieldTbuPVPRTotalColl(ref strTbaTbqArg);

            // lancer le regroupement et les totalisateurs dans la TempBudgAct20
            this.ClassesDAO.EtatPriberelTrim02.LancerRenseignerTempBudgAct20WithTempBudgAct05(ref strTbaTbqArg);

            // Fermer la connexion
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Lancer la création, regroupement et totalisation de la table TempBudgAct05 avec les données de la table TempBudgAct01.
        /// </summary>
        /// <param name="strEtatBudgetArg"></param>      
        public void LancerRemplirTempBudgAct05WithTempBudgAct01(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // A fresh StruTbaTbq is built from the stored argument and DAO objects, so no grouping
            // state, counters or recordsets from an earlier run carry over.
            ConstantsTypes.StruTbaTbq strTbaTbqArgLoc = new ConstantsTypes.StruTbaTbq(this.ArgumentsDAO, this.ClassesDAO);
            // Initialized with tbu, the same radical the next method stores again.
            strTbaTbqArgLoc.Initialize("tbu");
            // Fills the form filter from the caller's strArg, which supplies
            // bCongesPayesRttSeulsFrm and the other filter values.
            strTbaTbqArgLoc.RensStruFiltrePrcp01(ref strEtatBudgetArg.strArg);
            // Must run before the delegated method, which reads GetCodeApplicationTbtFrm and
            // GetUserIdCoalaFrm through strArg.
            strTbaTbqArgLoc.SetCodeAppliEleFactAndStruArg();
            // The break order comes from the caller's StruEtatBudget through EtatPriberel02 and is
            // stored as vszRegrptSqlFrm in the order-by struct.
            strTbaTbqArgLoc.strOrderByTbaTbq.vszRegrptSqlFrm = this.ClassesDAO.EtatPriberel02.szRenvOrderRuptureForEtatsExco(ref strEtatBudgetArg);
            // The output is the filled TempBudgAct tables; strTbaTbqArgLoc is not copied back into
            // strEtatBudgetArg.
            this.LancerRemplirTempBudgAct05WithTempBudgAct01WithStruTbaTbq(ref strTbaTbqArgLoc);
        }
        #endregion

    }
}
