/*
 * Turns ADO recordsets into rows of the report table by grouping adjacent source rows into running
 * counters kept in the StruEtatBudget structure, which every method receives by ref. Two fill
 * routines read either viewPlanningActiviteModif01 or a join of calendar time slots, calendars and
 * collaborators. Both use the same break loop: set the counters from the first row, move to the
 * next row, then either add its minutes or write the finished group through
 * AddEnregNonRegroupeInTempBudgAct03 and restart from that row. At end of file the last group is
 * written. Separate helpers load a grouped row from rcdTncOrig into the counters and stamp month
 * names, years and filter dates onto the destination record.
 */
using ADODB;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Classe qui va remplir la table tempsBudgetActivite_03
    /// à partir de la table viewTpsBudgetActivite_01_PlanningActiviteModif01
    /// </summary>
    public partial class Tgi10
    {
        #region "Méthodes privées inhérentes à remplir la table du rapport temps passé mission clot"
        /// <summary>
        /// Méthode qui va initialiser les compteurs
        /// à partir d'un enregistrement de reportclot01 pour les remplir
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure</param>
        private void InitCpteursFromTbtReportClot(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Decides below whether this row's product code goes into the group; it stays false
            // until one of the two branches sets it.
            bool bRenseignerProduit;
            // These codes become the key of the group that the following rows are added to, all
            // taken from the row the recordset is on now.
            strEtatBudgetArg.strRuptTbt01.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeEntite");
            strEtatBudgetArg.strRuptTbt01.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeGroupe");
            strEtatBudgetArg.strRuptTbt01.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeDossier");
            strEtatBudgetArg.strRuptTbt01.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "micCodeMission");
            strEtatBudgetArg.strRuptTbt01.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeMillesime");
            // szPamEtat and szPamOrigData are read here but set outside this method. For "R" the
            // collaborator depends on where the planning came from; "C" uses the origin
            // collaborator. Any other state, or an "R" row with another origin, leaves
            // vszCodeCollabo as it was from the previous group.
            switch (strEtatBudgetArg.strRuptTbt01.szPamEtat)
            {
                // cas des feuilles de temps en attente de valdidation
                // ou bloquée
                case "R":
                    switch (strEtatBudgetArg.strRuptTbt01.szPamOrigData)
                    {
                        // si planifié sur mois feuille de temps
                        case "PAM_SUR_LE_MOIS":
                            // Planned on the time-sheet month: the group is credited to the
                            // reported collaborator, not the original one.
                            strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamCodeCollaboReport");
                            break;
                        case "PAM_DU_MOIS":
                            // Planned in the month itself: the origin collaborator is kept.
                            strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamCodeCollaboOrigine");
                            break;
                    }
                    break;
                case "C":
                    strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamCodeCollaboOrigine");
                    break;
            }
            // The product is cleared first, so a group that may not show a product gets null
            // instead of keeping the previous group's product.
            bRenseignerProduit = false;
            strEtatBudgetArg.strRuptTbt01.vszCodeProduit = null;
            // le produit n'est renseigné que si l'activité n'est pas à planifier
            // ou si le collaborateur a un planning détaillé sur la période
            if (!strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier)
            {
                // Activities that need no planning always carry their product.
                bRenseignerProduit = true;
            }
            else
            {
                // Otherwise the product is kept only when the collaborator has detailed planning
                // between the filter start and end dates for the month in vlMois. vszCodeCollabo
                // must already be set above, because it is passed here by ref.
                bRenseignerProduit = bTesterPlanningDetailleOneCollabo(
                    ref strEtatBudgetArg.strArg,
                    strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut,
                    strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin,
                    ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois),
                    ref strEtatBudgetArg.strRuptTbt01.vszCodeCollabo);
            }
            // When the test fails, vszCodeProduit stays null from the reset above.
            if (bRenseignerProduit)
            {
                strEtatBudgetArg.strRuptTbt01.vszCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");
            }
            // The mission, product and mission-code record numbers travel with the group so the
            // written row can point back to its sources.
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnregMis");
            strEtatBudgetArg.strRuptTbt01.vlNoEnregPrdForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnregPrd");
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionCodeForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misNoEnregMic");
            // bAjouterTbtBua sets the sign of the starting total: 90 minutes in pamNombreMinutes
            // gives 90 when it is true.
            if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua)
            {
                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(
                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamNombreMinutes"));
            }
            else
            {
                // The same 90 minutes give -90 here, so the group starts as a deduction.
                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = -1 * ClassesDAO.CopyLibrary.lNullZero(
                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamNombreMinutes"));
            }
        }
        /// <summary>
        /// Méthode qui va extraire les données
        /// de la table tempsBudgetActivite_01
        /// pour remplir la table tempsBudgetActivite_03
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure</param>
        private void RemplirEtatsTempBudgAct03ReportClot(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // vszSql holds the whole statement; vszSqlWhere holds only the conditions, without the
            // Where keyword.
            string vszSql;
            string vszSqlWhere;
            bool bTermine;
            bool bFirstTops;
            // The conditions come from the filters in the structure, built by
            // szRenvClauseWhereTempBudgAct03Pam.
            vszSqlWhere = szRenvClauseWhereTempBudgAct03Pam(ref strEtatBudgetArg);
            // Shows a progress message on the main form before the query runs.
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
            // There is no Order By here. Groups are formed only from rows that are adjacent in the
            // order the view returns them.
            vszSql = "Select * From viewPlanningActiviteModif01";
            // Where is added only when there are conditions, so an empty filter gives a plain
            // Select with no dangling keyword.
            if (Strings.Len(vszSqlWhere) > 0)
            {
                vszSql = vszSql + Strings.Space(1) + "Where" + Strings.Space(1);
                vszSql = vszSql + vszSqlWhere;
            }
            // ouverture du recordset
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(
                        strEtatBudgetArg.rcdTbaTbtOrg,
                        vszSql,
                        strEtatBudgetArg.strArg);
            // An empty result writes nothing and goes straight to closing the recordset.
            if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0)
            {
                // The loop reads fields from the current row, so it must start on the first row.
                strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
                bTermine = false;
                bFirstTops = true;
                // The grouping elements are reset once before the first group, not again for each
                // group.
                RazElementsGroupByTbt(ref strEtatBudgetArg);
                // Trace for rows A1, A2, B1. Pass one sets the counters from A1, moves to A2 with
                // no break and adds A2. Pass two moves to B1, breaks, writes group A and restarts
                // from B1. Pass three reaches EOF and writes group B. Pass four sees EOF and
                // stops.
                while (!bTermine)
                {
                    if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                    {
                        // Only the first row sets the counters here; later restarts happen at a
                        // break.
                        if (bFirstTops)
                        {
                            bFirstTops = false;
                            // initialisation des compteurs
                            // à partir du premier enregistrement de la table
                            // BuaTempsPassMisCloActi
                            InitCpteursFromTbtReportClot(ref strEtatBudgetArg);
                        }
                        // record SUIVANT
                        strEtatBudgetArg.rcdTbaTbtOrg.MoveNext();
                        // After MoveNext the break test, the restart and the sum all read this new
                        // row, not the one the group started on.
                        if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                        {
                            // test pour rupture
                            if (bTestAjoutHeureDebFinFromTbtPam(ref strEtatBudgetArg))
                            {
                                // The finished group must be written before
                                // InitCpteursFromTbtReportClot overwrites the counters with the
                                // new row; the other order would lose the group.
                                AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                                // on remet les compteurs en reinit
                                InitCpteursFromTbtReportClot(ref strEtatBudgetArg);
                            }
                            else
                            {
                                // Same key: this row's minutes are added to the current group.
                                CumulNbrHeuresFromTbtReportClot(ref strEtatBudgetArg);
                            }
                        }
                        else // test fin de fichier
                        {
                            // The last group has no following row to trigger a break, so it is
                            // written here. A one-row result writes exactly one record at this
                            // point.
                            AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                        }
                    }
                    else
                    {
                        // EOF is checked again at the top, so the loop ends on the pass after the
                        // final write.
                        bTermine = true;
                    }
                }
            }
            // fermeture du recordset
            strEtatBudgetArg.rcdTbaTbtOrg.Close();
        }
        #endregion
        #region "Méthodes privées inhérentes à remplir la table du rapport des calendriers  des collaborateurs"
        /// <summary>
        /// Méthode qui recupère la clause where pour le remplissage
        /// de la table temsbudgetactiv_03
        /// à partir de la table témporaire des calendriers des collaborateurs
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure report etats High Chart</param>
        /// <returns>string where</returns>
        private string szRenvClauseWhereTempBudgAct03CalendColl(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Each condition is added after a call to AjoutAndSqlWhereFrm on the text built so
            // far. The result has no Where keyword; the caller adds it.
            string vszRslt = "";
            // The archive filter applies only when a choice is set.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive) == false)
            {
                // 1 keeps collaborators whose block flag is 0, 2 keeps those whose flag is not 0;
                // any other value adds no condition.
                switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
                        // The SQL IsNull turns a null block flag into 0, so collaborators with no
                        // flag count as not blocked.
                        vszRslt += "IsNull(Col01.colEstBloque, 0)" + Strings.Space(1) +
                            "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
                        vszRslt += "IsNull(Col01.colEstBloque, 0)" + Strings.Space(1) +
                            "<>" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }
            }

            // critère sur les collaborateurs
            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
            {
                case 2:
                    // The single-code choice adds nothing if no code was entered.
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
                        vszRslt += "Col01.colCodeCollabo = " +
                                    ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                    }
                    break;
                case 3:
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
                        // Each bound of the range is optional and inclusive. With only a start,
                        // every code from it upward is kept. Codes compare as strings, so "C10"
                        // sorts before "C9".
                        vszRslt += "Col01.colCodeCollabo >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                    }
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
                        vszRslt += "Col01.colCodeCollabo <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                    }
                    break;
            }

             // dates calendriers début et fin choisies par l'utilisateur
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
                vszRslt += "Ptc01.ptcDateCalendrier >= " +
                    ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
                vszRslt += "Ptc01.ptcDateCalendrier <= " +
                    ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
            }
            // The month condition is always added, so the clause is never empty and the caller
            // always appends Where.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszRslt);
            // Only the month number is compared. A date range longer than one year keeps that
            // month in each year it covers.
            vszRslt += "Month(Ptc01.ptcDateCalendrier) = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.vlMois, false);
           
            return vszRslt;
        }
        /// <summary>
        /// Méthode qui va initialiser les compteurs
        /// à partir d'un enregistrement de
        /// l'étaqte "calendrier des collaborateurs" pour les remplir
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure</param>
        private void InitCpteursFromTbtCalendColl(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // In this report the group key is the collaborator code alone. No other key fields are
            // set, so they keep whatever values the structure already held.
            strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
            // The total starts at this row's worked minutes.
            strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(
                ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "ptcNombreMinutesTravaillees"));
        }
        /// <summary>
        /// Méthode qui va retourner true
        /// ou false si on change de collaborateur
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure report</param>
        /// <returns>vrai si rupture ds les données</returns>
        private bool bTestAjoutHeureDebFinFromTbtCalendColl(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Both codes go through szNullVide before they are compared, on the row the recordset
            // is on now.
            bool bTestAjoutHeureDebFinFromTbtCalendCollRet = false;
            if (
                (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeCollabo) !=
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo"))))
            {
                // A different collaborator closes the current group. Because the query sorts by
                // collaborator code, each collaborator gives one group.
                bTestAjoutHeureDebFinFromTbtCalendCollRet = true;
            }
            else
            {
                bTestAjoutHeureDebFinFromTbtCalendCollRet = false;
            }
            // The progress counter is updated on every test, which means once for each row after
            // the first.
            AffCpteurRemplirTbt(ref strEtatBudgetArg);
            return bTestAjoutHeureDebFinFromTbtCalendCollRet;
        }
        /// <summary>
        /// Méthode qui va superposer sur les compteurs cumul à des 
        /// données situées dans l'enregistrement de la table
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure report</param>
        private void CumulNbrHeuresFromTbtCalendColl(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Adds this row's worked minutes to the running total: 420 then 480 gives 900 for the
            // collaborator.
            strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot) +
                ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "ptcNombreMinutesTravaillees"));
        }
        /// <summary>
        /// Méthode qui va extraire les données
        /// de la table date calendrier des collaborateurs
        /// pour remplir la table tempsBudgetActivite_03
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure</param>
        private void RemplirEtatsTempBudgAct03CalendColl(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // The flow matches the planning report; only the query, the break test and the
            // counters differ.
            string vszSql;
            string vszSqlWhere;
            bool bTermine;
            bool bFirstTops;
            // The where clause is built before the message and the query, from the same structure.
            vszSqlWhere = szRenvClauseWhereTempBudgAct03CalendColl(ref strEtatBudgetArg);
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
            // Each calendar time slot is joined to its calendar and, through the calendar, to its
            // collaborator.
            vszSql = "Select Ptc01.*, Cao01.*, Col01.* From PlageTpsCalendColl As Ptc01 ";
            vszSql += " Inner Join CalendrierCollaborateur As Cao01 ";
            vszSql += " ON (Ptc01.ptcNoEnregCao = Cao01.caoNoEnreg) ";
            // A Left Join keeps slots whose calendar has no matching collaborator, with null Col01
            // fields. Any filter on Col01 in the where clause drops those rows.
            vszSql += " Left Join Collaborateurs As Col01 ";
            vszSql += " ON (Col01.colNoEnreg = Cao01.caoNoEnregCol) ";
            // Where goes between the joins and the Order By, the order SQL requires.
            if (Strings.Len(vszSqlWhere) > 0)
            {
                vszSql = vszSql + Strings.Space(1) + "Where" + Strings.Space(1);
                vszSql = vszSql + vszSqlWhere;
            }
            // This sort puts each collaborator's slots next to each other, which the break test on
            // colCodeCollabo needs to give one group per collaborator.
            vszSql += " Order By Col01.colCodeCollabo ";
            // ouverture du recordset
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(
                        strEtatBudgetArg.rcdTbaTbtOrg,
                        vszSql,
                        strEtatBudgetArg.strArg);
            // An empty result writes nothing; the recordset is still closed below.
            if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
                bTermine = false;
                bFirstTops = true;
                // The grouping elements are reset once, before the first group.
                RazElementsGroupByTbt(ref strEtatBudgetArg);
                // Same pass structure as the planning report: set, move, then break or add, and
                // write the last group at EOF.
                while (!bTermine)
                {
                    if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                    {
                        if (bFirstTops)
                        {
                            bFirstTops = false;
                            // initialisation des compteurs
                            // à partir du premier enregistrement
                            // des calendriers des collaborateurs
                            InitCpteursFromTbtCalendColl(ref strEtatBudgetArg);
                        }
                        // record SUIVANT
                        strEtatBudgetArg.rcdTbaTbtOrg.MoveNext();
                        // The break test and the sum read the row just reached.
                        if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                        {
                            // test pour rupture
                            if (bTestAjoutHeureDebFinFromTbtCalendColl(ref strEtatBudgetArg))
                            {
                                // The finished collaborator total is written before the counters
                                // restart from the new collaborator's row.
                                AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                                // on remet les compteurs en reinit
                                InitCpteursFromTbtCalendColl(ref strEtatBudgetArg);
                            }
                            else
                            {
                                // Same collaborator: this slot's minutes are added to the total.
                                CumulNbrHeuresFromTbtCalendColl(ref strEtatBudgetArg);
                            }
                        }
                        else // test fin de fichier
                        {
                            // The last collaborator has no following row to cause a break, so its
                            // total is written when EOF is reached.
                            AddEnregNonRegroupeInTempBudgAct03(ref strEtatBudgetArg);
                        }
                    }
                    else
                    {
                        // The loop ends on the pass after the final write.
                        bTermine = true;
                    }
                }
            }
            // fermeture du recordset
            strEtatBudgetArg.rcdTbaTbtOrg.Close();
        }
        #endregion
        #region "Méthodes privées dédiées - remplissage"
        /// <summary>
        /// Méthode qui va initialiser les compteurs
        /// à partir d'un enregistrement de tbt regroupé pour les remplir
        /// </summary>
        /// <param name="strEtatBudgetArg">Structure</param>
        private void InitCpteursFromTbtRegroupe(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Reads from rcdTncOrig, not rcdTbaTbtOrg, using the tbt-prefixed columns of rows that
            // are already grouped. The caller must have it on the row to copy.
            strEtatBudgetArg.strRuptTbt01.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeEntite");
            strEtatBudgetArg.strRuptTbt01.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeGroupe");
            strEtatBudgetArg.strRuptTbt01.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeDossier");
            strEtatBudgetArg.strRuptTbt01.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeMission");
            strEtatBudgetArg.strRuptTbt01.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeMillesime");
            strEtatBudgetArg.strRuptTbt01.vszCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeProduit");
            // All the key fields are copied, including collaborator and product, so the counters
            // match the grouped row exactly.
            strEtatBudgetArg.strRuptTbt01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeCollabo");
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtNoEnregMis");
            strEtatBudgetArg.strRuptTbt01.vlNoEnregPrdForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtNoEnregPrd");
            strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionCodeForTbt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtNoEnregMic");
            // The stored integer flag is turned into a boolean for the counters.
            strEtatBudgetArg.strRuptTbt01.vbCalendrierCollaborateur = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCalendrierCollaborateur"));
            // Label and code of the data type are copied as stored, with no lookup.
            strEtatBudgetArg.strRuptTbt01.vszLibelleTypeDonnee = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtLibelleTypeDonnee");
            strEtatBudgetArg.strRuptTbt01.vszCodeTypeDonnee = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeTypeDonnee");

            // The twelve monthly planned-minute totals go into strSomPxMinutes, not strRuptTbt01,
            // and are read as the vlf numeric type, not the vl one used for minutes above.
            strEtatBudgetArg.strSomPxMinutes.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois01DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois02DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois03DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois04DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois05DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois06DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois07DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois08DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois09DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois10DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois11DureeMinutesTotalPlanNb");
            strEtatBudgetArg.strSomPxMinutes.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtMois12DureeMinutesTotalPlanNb");
        }
        /// <summary>
        /// Méthode qui va aprés le déplafonnement
        /// renseigner les mois et les années sur l'enregistrement
        /// </summary>
        /// <param name="strEtatBudgetArg">structure</param>
        private void RensMoisAnneeOnRcdTempBudgAct03(ref ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Writes onto rcdDest, which must already be on the record being built. Nothing here
            // saves the record. The twelve month names come from strNameMois.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois01Nom", strEtatBudgetArg.strNameMois.szNameMois01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois02Nom", strEtatBudgetArg.strNameMois.szNameMois02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois03Nom", strEtatBudgetArg.strNameMois.szNameMois03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois04Nom", strEtatBudgetArg.strNameMois.szNameMois04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois05Nom", strEtatBudgetArg.strNameMois.szNameMois05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois06Nom", strEtatBudgetArg.strNameMois.szNameMois06);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois07Nom", strEtatBudgetArg.strNameMois.szNameMois07);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois08Nom", strEtatBudgetArg.strNameMois.szNameMois08);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois09Nom", strEtatBudgetArg.strNameMois.szNameMois09);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois10Nom", strEtatBudgetArg.strNameMois.szNameMois10);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois11Nom", strEtatBudgetArg.strNameMois.szNameMois11);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois12Nom", strEtatBudgetArg.strNameMois.szNameMois12);

            // The year of each of the twelve months is written as a string, matching the names by
            // index.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois01Annee", strEtatBudgetArg.strNameMois.vszAnneeMois01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois02Annee", strEtatBudgetArg.strNameMois.vszAnneeMois02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois03Annee", strEtatBudgetArg.strNameMois.vszAnneeMois03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois04Annee", strEtatBudgetArg.strNameMois.vszAnneeMois04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois05Annee", strEtatBudgetArg.strNameMois.vszAnneeMois05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois06Annee", strEtatBudgetArg.strNameMois.vszAnneeMois06);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois07Annee", strEtatBudgetArg.strNameMois.vszAnneeMois07);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois08Annee", strEtatBudgetArg.strNameMois.vszAnneeMois08);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois09Annee", strEtatBudgetArg.strNameMois.vszAnneeMois09);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois10Annee", strEtatBudgetArg.strNameMois.vszAnneeMois10);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois11Annee", strEtatBudgetArg.strNameMois.vszAnneeMois11);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois12Annee", strEtatBudgetArg.strNameMois.vszAnneeMois12);

            // date de deb et fin du filtre du formulaire
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtDateDebFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            // The filter start and end dates are written on every record, so the report can show
            // the period it was run for.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtDateFinFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
        }
        #endregion
    }
}
