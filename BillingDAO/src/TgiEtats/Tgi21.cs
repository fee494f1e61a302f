/*
 * Fills the temporary table TempPerfFact for one report run. Performances rows that pass the
 * active filters are read in order, and consecutive rows that share a group key are summed into a
 * single written row. A series of SQL updates then fills missing labels and computes the derived
 * amounts on that table. Every step shares one StruPerfFact passed by ref, which carries the
 * filters, the source and destination recordsets, the running group totals and the counters. Both
 * public entry points end in RemplirTempPerfFact, which opens the connection, clears the table,
 * loads, labels and closes, in that order.
 */
using System;
using Microsoft.VisualBasic;
using ADODB;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Per-run state lives in a StruPerfFact that each entry point creates and passes by ref
    /// through the private methods, so the instance itself keeps only the helpers given to its
    /// constructor.
    /// </summary>
    public class Tgi21
    {

        /// <summary>
        /// Used here for the status-bar counter messages and, in
        /// LancerRemplirTempPerfFactWithStruArg, as the source of the shared filter structure.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives access to the helpers used everywhere below: null conversions, SQL literal
        /// builders, recordset field setters and SQL execution.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores both helpers and builds the RenvQrySelectCtrl01 helper from the same pair, so all
        /// three share one ArgumentsDAO and one ClassesDAO.
        /// </summary>
        public Tgi21(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns the FM tax amount to deduct from price and cost, only when the option is on and
        /// the line category is FM; otherwise returns 0, which leaves the amounts unchanged.
        /// </summary>
        private double lfMontantTVAPourFMPerfFact(ref StruPerfFact strPerfFactArg)
        {
            // Starts at 0, which is the value returned whenever either of the two tests below
            // fails.
            double lfMontantTVAPourFMPerfFactRet = default;

            // The option comes from the filter structure, so it stays the same for a whole run.
            // When it is off, no group ever has an FM tax amount taken off.
            if (strPerfFactArg.strFiltrePrcp01.strWhSof.bPrendreEnCompteMontantTVAPourFMFrm == true)
            {
                // ajouter ligne pour prendre en compte la TVA pour les FM
                if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "cafCodeCategorie")) == "FM")
                {
                    // The amount is read from the current row of rcdOrigTpf, so this must be
                    // called while that recordset is on the row being counted. InitCpteursTpf and
                    // AjouteCpteursPourTpf both call it that way.
                    lfMontantTVAPourFMPerfFactRet = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proMontantTVA_FM"));
                }
            }

            // Example: option on, category FM and a tax column of 20 return 20, while a TP row
            // returns 0 whatever its tax column holds.
            return lfMontantTVAPourFMPerfFactRet;
        }

        /// <summary>
        /// Called once for each source row read by the fill loop, whether or not that row closed a
        /// group, so the threshold is checked on every read but compared against the count of
        /// written rows.
        /// </summary>
        private void AffCpteurRemplirTpf(ref StruPerfFact strPerfFactArg)
        {
            // The status counter is refreshed only after more than 55 new rows since the last
            // display, which keeps screen updates rare during long loads. Example: last shown at
            // 100, next shown at 156.
            if (strPerfFactArg.lNoEnregTpf > strPerfFactArg.lCpteurBis + Convert.ToInt32(55))
            {
                // The message is the block prefix held in szAffCpteur followed by the number of
                // rows written so far in this run.
                ArgumentsDAO.AffCompteurInFrmMain01(strPerfFactArg.szAffCpteur + Convert.ToString(strPerfFactArg.lNoEnregTpf));
                // Remembering the value shown is what spaces out the updates. Without it, once the
                // threshold was first passed the message would be rewritten on every row.
                strPerfFactArg.lCpteurBis = strPerfFactArg.lNoEnregTpf;
            }
        }

        /// <summary>
        /// Fills in the labels that are still missing, then the derived amounts, for the rows in
        /// scope. The order is a dependency: production has to exist before bonus/malus, and margin
        /// and bonus/malus before net result.
        /// </summary>
        private void RensLibelleTempPerfFact(ref StruPerfFact strPerfFactArg)
        {
            // cette fonction est destinée à ajouter les libellés dans la table TempPerfFact
            string szQryWhereAdd = default;
            // Reused for each statement below; each statement assigns it fresh before appending to
            // it.
            string szQry = default;
            // Counts the statements so that each one shows its own step number in the status bar;
            // it starts at 0, so the first statement shows 1.
            int iNoRqt = default;

            // renvoyer la condition pour TempPerfFact
            string szQryWhere01 = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfFact(strPerfFactArg.strArg,
              "TempPerfFact", EnumValueFieldTpfAfficher.WithoutValue);

            // The trailing "And" lets each query add its own conditions after the shared scope
            // condition.
            szQryWhereAdd = szQryWhere01 + Strings.Space((1)) + "And" + Strings.Space((1)) + "";

            // mise a jour pour les dossiers
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // The join matches the entity code against file codes in Dossiers. Only rows whose
            // entity label is still null and whose entity code is set are changed.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLibelleEntite = Dossiers.dosNomDossier ";
            szQry += "From TempPerfFact, Dossiers";
            szQry += szQryWhereAdd;
            szQry += "TempPerfFact.tpfCodeEntite = Dossiers.dosCodeDossier And ";
            szQry += "TempPerfFact.tpfLibelleEntite Is Null And ";
            szQry += "TempPerfFact.tpfCodeEntite Is Not Null";
            // Every statement in this method goes through the connection held in strTbaSql, which
            // RemplirTempPerfFact opens before loading and closes after this method returns.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No);

            // mettre a jour les raisons sociales
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // The company name is taken from the row's own file. Only null values are replaced, so
            // a name already written during loading is kept.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfRaisonSocialeDossier = Dossiers.dosRaisonSociale ";
            szQry += "From TempPerfFact, Dossiers ";
            szQry += szQryWhereAdd;
            szQry += "(TempPerfFact.tpfCodeDossier = Dossiers.dosCodeDossier) And ";
            szQry += "TempPerfFact.tpfRaisonSocialeDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No );

            // mise a jour des libellés des dossiers
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // Only null file labels are filled, so a label that AjouteUnEnregTpfRegroupe already
            // wrote, such as the owner label in owner mode, is never overwritten.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLibelleDossier = Dossiers.dosNomDossier ";
            szQry += "From TempPerfFact, Dossiers ";
            szQry += szQryWhereAdd;
            szQry += "(TempPerfFact.tpfCodeDossier = Dossiers.dosCodeDossier) And ";
            szQry += "TempPerfFact.tpfLibelleDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No );

            // mise a jour pour les codes des dossiers
            iNoRqt++;
            // The code fallbacks run after the file-table lookups, so a code is used only when the
            // file has no name or company name.
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // This statement has no join and reads only TempPerfFact, so the shared scope
            // condition is followed directly by the null test on the same table.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLibelleDossier = TempPerfFact.tpfCodeDossier ";
            szQry += szQryWhereAdd;
            szQry += "TempPerfFact.tpfLibelleDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No);

            // mise a jour pour les raison sociales
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // Same fallback as the previous statement, for the company name: a row with no company
            // name from either the load or Dossiers shows its file code.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfRaisonSocialeDossier = TempPerfFact.tpfCodeDossier ";
            szQry += szQryWhereAdd;
            szQry += "TempPerfFact.tpfRaisonSocialeDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No );

            // mise a jour pour les libellés des missions
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // There is no lookup step for mission labels here, so any row left without one after
            // loading shows its mission code instead.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLibelleMission = TempPerfFact.tpfCodeMission ";
            szQry += szQryWhereAdd;
            szQry += "TempPerfFact.tpfLibelleMission Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No );




            // mise a jour des cumuls de type cabinet
            iNoRqt++;
            // Production = invoiced + work in progress. Example: 800 + 200 = 1000.
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // The amount updates use szQryWhere01 without the trailing And, since they add no
            // condition of their own. Every row in scope is recomputed, including rows that
            // already held a value.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLigneProduction = ";
            // IsNull turns a missing total into 0, so a row with 500 invoiced and no work in
            // progress gets a production of 500 instead of null.
            szQry += "IsNull(TempPerfFact.tpfLigneMtFacture, 0) + ";
            szQry += "IsNull(TempPerfFact.tpfLigneEnCours, 0)";
            szQry += szQryWhere01;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No );


            // Theoretical margin = billable − cost. Example: 900 − 600 = 300.
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // Margin does not use the other derived columns, so its place only matters in relation
            // to net result, which reads it.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLigneMargeTheorique = ";
            szQry += "IsNull(TempPerfFact.tpfLigneMtFacturable, 0) - ";
            szQry += "IsNull(TempPerfFact.tpfLignePrixRevient, 0)";
            szQry += szQryWhere01;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No );

            // Bonus/malus = production − billable; it uses the production value just computed.
            // Example: 1000 − 900 = 100.
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLigneBonusMalus = ";
            // Production was just written with IsNull on both of its parts, so for rows in scope
            // it is never null here. The IsNull mainly matters if this statement is run on its
            // own.
            szQry += "IsNull(TempPerfFact.tpfLigneProduction, 0) - ";
            szQry += "IsNull(TempPerfFact.tpfLigneMtFacturable, 0)";
            szQry += szQryWhere01;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No );

            // Net result = margin + bonus/malus. Example: 300 + 100 = 400, which equals production
            // − cost.
            iNoRqt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iNoRqt));
            // Net result reads the two columns written just above, so this statement has to stay
            // last. If it were moved earlier it would read values left from before this pass.
            szQry = "UPDATE TempPerfFact ";
            szQry += "Set TempPerfFact.tpfLigneResultatNet = ";
            szQry += "IsNull(TempPerfFact.tpfLigneMargeTheorique, 0) + ";
            szQry += "IsNull(TempPerfFact.tpfLigneBonusMalus, 0)";
            szQry += szQryWhere01;
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strPerfFactArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No,
                 EnumQUOTED_IDENTIFIER.No );
        }

        /// <summary>
        /// Builds the WHERE text over Performances from every active filter, joined with And.
        /// Filters that are null or set to "all" add nothing. For range filters, each bound is
        /// applied only when it is set, so a range can be left open at either end.
        /// </summary>
        private string szRenvQryWhereTpf(ref StruPerfFact strPerfFactArg)
        {
            // Built up piece by piece, with AjoutAndSqlWhereFrm called on the same string before
            // each added condition. The category clause at the end is always added, so the result
            // is never empty.
            string szRenvQryWhereTpfRet = default;
            string szQryLfa01 = default;
            string szTableName = default;

            // Every column below is qualified with this name, so the text only fits a query whose
            // FROM clause names Performances.
            szTableName = "Performances";
            szRenvQryWhereTpfRet = "";

            // prendre en compte l'entête
            // le responsable dossier, le responsable au niveau du client, l'expert ...
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                // Like every text value in this method, the entity code goes through
                // szRenvChaineSQL before it is concatenated, and is never placed in the SQL
                // directly.
                szRenvQryWhereTpfRet += szTableName + ".grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // The period is applied on the month-end column, and both bounds are inclusive.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                // Dates go through szRenvDateSQLSqlSrvr. The end bound is added before the start
                // bound, which changes the order of the text but not the rows selected.
                szRenvQryWhereTpfRet += szTableName + ".finDeMois <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += szTableName + ".finDeMois >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
            }

            // Each mode switch follows one pattern: "all" adds nothing, "unique" compares one
            // value and "range" uses up to two bounds. Any other selector value also adds nothing,
            // because no switch here has a default.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact)
            {
                case (int)EnumFiltreEtatGroupeFactComptable.FiltreEtatGroupeFact_Tous:

                    break;
                case (int)EnumFiltreEtatGroupeFactComptable.FiltreEtatGroupeFact_Unique:

                    // Choosing the single-code mode without entering a code leaves this filter
                    // open, the same as "all".
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                    }


                    break;
                case (int)EnumFiltreEtatGroupeFactComptable.FiltreEtatGroupeFact_Intervalle:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        // Codes are compared as text, so with bounds A10 and A20 a code A100 also
                        // falls inside the range.
                        szRenvQryWhereTpfRet += szTableName + ".grpCodeGroupe >=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                    }

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".grpCodeGroupe <=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                    }


                    break;
            }

            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutGroupeArchive)
            {
                case (int)EnumFiltreStatutArchive.FiltreStatutArchive_Tous:

                    break;
                case (int)EnumFiltreStatutArchive.FiltreStatutArchive_GroupeEnCours:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    // The flag value comes from iRenvIntegerWithBoolean(false). IsNull makes a
                    // group with no archive flag count as 0.
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".grpArchive, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean((false)), false);
                    break;
                case (int)EnumFiltreStatutArchive.FiltreStatutArchive_GroupeArchive:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    // The file archive filter further down compares with 0 and <> 0 instead; this
                    // group filter compares with the integer returned for true.
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".grpArchive, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean((true)), false);
                    break;
            }

            // The file filter works on misCodeDossier, the file of the engagement row, which is
            // also the first grouping key in bTestAjoutRuptTpf.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                case (int)EnumFiltreEtatDossierComptable.FiltreEtatDossierComptable_Tous:

                    break;
                case (int)EnumFiltreEtatDossierComptable.FiltreEtatDossierComptable_Unique:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }



                    break;
                case (int)EnumFiltreEtatDossierComptable.FiltreEtatDossierComptable_Intervalle:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".misCodeDossier >=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".misCodeDossier <=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }


                    break;
            }

            // These four person filters have no mode switch: each one is added as an equality test
            // whenever its value is set, and is left out when it is null.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += szTableName + ".dosResponsableDossier = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += szTableName + ".misResponsableMission = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += szTableName + ".codeExpertComptableSignataire = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += szTableName + ".misCollaborateurMission = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, false);
            }

            // Vintage codes are compared as text as well, so range bounds follow string order, not
            // numeric order.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
            {
                case (int)EnumFiltreMillesime.FiltreMillesime_Tous:

                    break;
                case (int)EnumFiltreMillesime.FiltreMillesime_Unique:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                    }


                    break;
                case (int)EnumFiltreMillesime.FiltreMillesime_Intervalle:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".misCodeMillesime >=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                    }

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".misCodeMillesime <=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                    }


                    break;
            }

            // Mission codes use the same three-mode pattern, on the micCodeMission column.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
            {
                case (int)EnumFiltreCodeMission.FiltreCodeMission_Tous:

                    break;
                case (int)EnumFiltreCodeMission.FiltreCodeMission_Unique:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
                    }


                    break;
                case (int)EnumFiltreCodeMission.FiltreCodeMission_Intervalle:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".micCodeMission >=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
                    }

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".micCodeMission <=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
                    }


                    break;
            }

            // Mission labels can also be filtered by range; the bounds are compared as strings, as
            // with codes.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission)
            {
                case (int)EnumFiltreLibelleMission.FiltreLibelleMission_Tous:

                    break;
                case (int)EnumFiltreLibelleMission.FiltreLibelleMission_Unique:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".micLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission, false);
                    }


                    break;
                case (int)EnumFiltreLibelleMission.FiltreLibelleMission_Intervalle:

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".micLibelleMission >=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb, false);
                    }

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".micLibelleMission <=" + Strings.Space((1)) + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin, false);
                    }


                    break;
            }

            // The lock, closed and transferred filters each compare a flag with the literal 0 or
            // 1, and IsNull puts a missing flag on the 0 side.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou)
            {
                case (int)EnumFiltreStatutMissionVerrou.FiltreStatutMissionVerrou_Tous:

                    break;
                case (int)EnumFiltreStatutMissionVerrou.FiltreStatutMissionVerrou_Deverrouillee:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misVerrouillee, 0) = 0";
                    break;
                case (int)EnumFiltreStatutMissionVerrou.FiltreStatutMissionVerrou_Verrouillee:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misVerrouillee, 0) = 1";
                    break;
            }

            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture)
            {
                case (int)EnumFiltreStatutMissionCloture.FiltreStatutMissionCloture_Tous:

                    break;
                case (int)EnumFiltreStatutMissionCloture.FiltreStatutMissionCloture_Ouverte:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misCloture, 0) = 0";
                    break;
                case (int)EnumFiltreStatutMissionCloture.FiltreStatutMissionCloture_Cloturee:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misCloture, 0) = 1";
                    break;
            }

            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert)
            {
                case (int)EnumFiltreStatutMissionTransfert.FiltreStatutMissionTransfert_Tous:

                    break;
                case (int)EnumFiltreStatutMissionTransfert.FiltreStatutMissionTransfert_Courant:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misTransferee, 0) = 0";
                    break;
                case (int)EnumFiltreStatutMissionTransfert.FiltreStatutMissionTransfert_Transfere:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misTransferee, 0) = 1";
                    break;
            }

            // szQryLfa01 is reused here as a scratch prefix and is assigned fresh twice more
            // below. Each use starts with a plain assignment, so no text carries over from one
            // filter to the next.
            szQryLfa01 = "IsNull(" + szTableName + ".misTypeGestionBudgetMission, '')" + Strings.Space((1)) + "=";
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm)
            {
                case (int)EnumFiltreStatutTypeGestionBudgetMission.FiltreStatutTypeGestionBudgetMission_Tous:

                    break;
                case (int)EnumFiltreStatutTypeGestionBudgetMission.FiltreStatutTypeGestionBudgetMission_Budgeteelle:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    // The budget-type choices compare against fixed text values passed through
                    // szRenvChaineSQL; the "all" case adds nothing.
                    szRenvQryWhereTpfRet += szQryLfa01 + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);
                    break;
                case (int)EnumFiltreStatutTypeGestionBudgetMission.FiltreStatutTypeGestionBudgetMission_Globale:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += szQryLfa01 + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_GLOBAL", false);
                    break;
                case (int)EnumFiltreStatutTypeGestionBudgetMission.FiltreStatutTypeGestionBudgetMission_Libre:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += szQryLfa01 + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_SANS", false);
                    break;
                case (int)EnumFiltreStatutTypeGestionBudgetMission.FiltreStatutTypeGestionBudgetMission_Incoherent:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    // The "incoherent" choice matches an empty budget type, since IsNull maps a
                    // missing value to ''.
                    szRenvQryWhereTpfRet += szQryLfa01 + ClassesDAO.Library.szRenvChaineSQL("", false);
                    break;
            }

            // The production/invoicing choice compares the flag with 0 or 1, with a missing flag
            // counted as 0.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionProductionFacturation)
            {
                case (int)EnumFiltreStatutMissionProductionFacturation.FiltreStatutMissionProductionFacturation_Tous:

                    break;
                case (int)EnumFiltreStatutMissionProductionFacturation.FiltreStatutMissionProductionFacturation_EnProductionFacturation:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misProductionFacturation, 0) = 0";
                    break;
                case (int)EnumFiltreStatutMissionProductionFacturation.FiltreStatutMissionProductionFacturation_EnProductionFacturationEtFacture:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".misProductionFacturation, 0) = 1";
                    break;
            }

            // Rows linked to an invoice line always pass. Rows without one pass only when their
            // non-billable flag equals the chosen value.
            szQryLfa01 = "(IsNull(" + szTableName + ".proNoEnregLfa, 0) <> 0 Or ";
            szQryLfa01 = szQryLfa01 + "(IsNull(" + szTableName + ".proNoEnregLfa, 0) = 0";
            szQryLfa01 = szQryLfa01 + Strings.Space((1)) + "And" + Strings.Space((1));
            szQryLfa01 = szQryLfa01 + "IsNull(" + szTableName + ".proLigneNonFacturable, 0) = ";
            // Example with the "no" choice: a row with proNoEnregLfa 0 and no non-billable flag
            // passes, the same row with flag 1 is dropped, and a row with proNoEnregLfa 12 passes
            // whatever its flag. Any other selector value adds nothing.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm)
            {
                case (int)EnumFiltreNonFacturablesLigProd02.FiltreNonFacturablesLigProd02_Non:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    // The two closing parentheses end the inner And group and the outer Or group
                    // that szQryLfa01 opened.
                    szRenvQryWhereTpfRet += szQryLfa01 + " 0))";
                    break;
                case (int)EnumFiltreNonFacturablesLigProd02.FiltreNonFacturablesLigProd02_Oui:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += szQryLfa01 + " 1))";
                    break;
            }

            // The firm-or-file choice is only looked at when an entity code is set, because the
            // exclusion it adds compares against that code.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm) == false)
            {
                switch (strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDonneesDossierCabinetFrm)
                {
                    case (int)EnumFiltreDonneesDossierCabinet.FiltreDonneesDossierCabinet_Dossier:

                        break;
                    case (int)EnumFiltreDonneesDossierCabinet.FiltreDonneesDossierCabinet_Cabinet:

                        // For the firm view, the entity's own file is excluded from the results.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                        szRenvQryWhereTpfRet += szTableName + ".misCodeDossier <> " + ClassesDAO.Library.szRenvChaineSQL(strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
                        break;
                }
            }

            // This switch reuses the archive enum from the group filter, but it tests the file's
            // dosArchive column.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
            {
                case (int)EnumFiltreStatutArchive.FiltreStatutArchive_Tous:

                    break;
                case (int)EnumFiltreStatutArchive.FiltreStatutArchive_GroupeEnCours:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".dosArchive, 0)" + Strings.Space((1)) + "=" + Strings.Space((1)) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
                case (int)EnumFiltreStatutArchive.FiltreStatutArchive_GroupeArchive:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    // Any non-zero flag counts as archived here, not only 1.
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".dosArchive, 0)" + Strings.Space((1)) + "<>" + Strings.Space((1)) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
            }

            // Only the month and day of the closing date are compared, so files that close on the
            // same calendar day in any year all match.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += "(";
                // Example: a filter date of 31 December gives a month test of 12 and a day test of
                // 31, so files closing on 31 December of any year are kept.
                szRenvQryWhereTpfRet += "Month(" + szTableName + ".dosDateCloture) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lMoisDate(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002), false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += "Day(" + szTableName + ".dosDateCloture) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lJourDate(strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002), false);
                szRenvQryWhereTpfRet += ")";
            }

            // The three header switches that follow each have only an "all" case and a "not
            // invoiced" case, which requires a zero or missing flag.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpPrelevementsHorsFactureFrm)
            {
                case (int)EnumFiltrePrelevementsHorsFacture.FiltrePrelevementsHorsFacture_Tous:

                    break;
                case (int)EnumFiltrePrelevementsHorsFacture.FiltrePrelevementsHorsFacture_PxHfNonFacture:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".phfFacture, 0) = 0";
                    break;
            }

            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesProjetFrm)
            {
                case (int)EnumFiltreFacturesProjet.FiltreFacturesProjetTous:

                    break;
                case (int)EnumFiltreFacturesProjet.FiltreFacturesProjetNonFacture:

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".projetFacture, 0) = 0";
                    break;
            }

            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesAcompteFrm)
            {
                case (int)EnumFiltreFacturesAcompte.FiltreFacturesAcompteTous:

                    break;
                case (int)EnumFiltreFacturesAcompte.FiltreFacturesAcompteNonFacture:
                
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                    szRenvQryWhereTpfRet += "IsNull(" + szTableName + ".facAcompte, 0) = 0";
                    break;
            }

            // The last clause ORs three cases: invoice lines whose category is in the selection,
            // production lines in the selected categories (plus the extra line filter), and any
            // other origin, which always passes.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
            // The opening parenthesis groups all three branches, so the Or between them cannot
            // escape the And chain built above.
            szRenvQryWhereTpfRet += "(";
            szRenvQryWhereTpfRet += "(" + szTableName + ".CategorieLfa01 In ";
            // The IN list comes from the selected categories in strSelProdCat, built by the
            // invoice-line helper.
            szRenvQryWhereTpfRet += ClassesDAO.ElementsFacturation01.szQryWhereInLstSelLignesFacturesCat(ref strPerfFactArg.strFiltrePrcp01.strSelProdCat, true);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
            szRenvQryWhereTpfRet += szTableName + ".OrigLignePerf02 = " + ClassesDAO.Library.szRenvChaineSQL("FACT", false);
            szRenvQryWhereTpfRet += ")";

            // The production branch is joined to the invoice branch with AjoutOrSqlWhereFrm
            // instead of the And helper used everywhere else.
            ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szRenvQryWhereTpfRet);
            szRenvQryWhereTpfRet += "(" + szTableName + ".cafCodeCategorie In ";

            // The same selection strSelProdCat feeds both branches, through two different helpers:
            // one for invoice-line categories and one for production categories.
            szRenvQryWhereTpfRet += ClassesDAO.ElementsFacturation01.szQryWhereInLstSelProdCat(ref strPerfFactArg.strFiltrePrcp01.strSelProdCat, true);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);

            // The extra line filter is optional. When the helper returns nothing, szNullVide gives
            // an empty string and the PROD condition follows directly.
            szQryLfa01 = ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProLfa(ref strPerfFactArg.strFiltrePrcp01, szTableName);
            if (ClassesDAO.CopyLibrary.szNullVide(szQryLfa01) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTpfRet);
                szRenvQryWhereTpfRet += szQryLfa01;
            }

            // This parenthesis closes the production branch opened above with the category list.
            szRenvQryWhereTpfRet += szTableName + ".OrigLignePerf02 = " + ClassesDAO.Library.szRenvChaineSQL("PROD", false) + ")";

            ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szRenvQryWhereTpfRet);
            // Rows whose origin is neither FACT nor PROD skip the category selection entirely.
            szRenvQryWhereTpfRet += szTableName + ".OrigLignePerf02 Not In ('FACT', 'PROD')";
            szRenvQryWhereTpfRet += ")";

            // The caller stores this text as szQryWhereAll on the break helper, which uses it to
            // read Performances.
            return szRenvQryWhereTpfRet;
        }

        /// <summary>
        /// Returns true when the current row of rcdOrigTpf belongs to a different group than the
        /// totals held in strRuptPerfFact. With the owner option, rows are grouped by owner file,
        /// or by file when the row has no owner. Otherwise the key is file, engagement record,
        /// month end, line origin, journal category and the invoiced flag, so any one of these
        /// changing starts a new row.
        /// </summary>
        private bool bTestAjoutRuptTpf(ref StruPerfFact strPerfFactArg)
        {
            // Starts false and is only ever set to true, so a single differing field is enough and
            // no later test can clear it.
            bool bTestAjoutRuptTpfRet = default;

            // Any selector value other than the owner option falls to default and uses the full
            // key. In owner mode, months, engagements and origins all merge into one row per owner
            // or per file.
            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire)
            {
                // A row with an owner is compared against the stored owner code; a row without one
                // is compared against the stored file code. These keys must match the fields
                // stored in InitCpteursTpf, or every row would count as a break.
                case (int)EnumFiltreDossierProprietaireDossier.FiltreDossierProprietaireDossier_Oui:

                    // The owner is read from the new row. An empty or missing owner makes that row
                    // group by its file code instead.
                    if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "dosProprietaireDossier")) != "")
                    {
                        // Example: with owner D01 held and a new row owned by D01 but from another
                        // file, there is no break, so both files add into one owner row.
                        if (ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "dosProprietaireDossier")))
                        {
                            bTestAjoutRuptTpfRet = true;
                        }
                    }
                    else
                    {
                        // A row without an owner breaks only when its file differs from the file
                        // held, so an owned row followed by an unowned row of the same held file
                        // code does not break.
                        if (ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "misCodeDossier")))
                        {
                            bTestAjoutRuptTpfRet = true;
                        }
                    }

                    break;
                default:

                    if (ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "misCodeDossier")))
                    {
                        bTestAjoutRuptTpfRet = true;
                    }

                    // Engagement record numbers are compared as integers, after lNullZero on both
                    // sides.
                    if (ClassesDAO.CopyLibrary.lNullZero(strPerfFactArg.strRuptPerfFact.vlNoEnregMis) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "misNoEnreg")))
                    {
                        bTestAjoutRuptTpfRet = true;
                    }

                    // Any non-zero result from iCompDateNull counts as a difference between the
                    // held month end and the row's month end.
                    if (ClassesDAO.CopyLibrary.iCompDateNull(strPerfFactArg.strRuptPerfFact.vDate, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "finDeMois")) != 0)
                    {
                        bTestAjoutRuptTpfRet = true;
                    }

                    // The key uses OrigLignePerf01 and CategorieJrt01, the same columns given to
                    // the break helper in AjoutEnregistrementRegroupesInTpf, so the sort order and
                    // the grouping agree.
                    if (ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszOrigLignePerf) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "OrigLignePerf01")))
                    {
                        bTestAjoutRuptTpfRet = true;
                    }

                    if (ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCategorieJrt) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "CategorieJrt01")))
                    {
                        bTestAjoutRuptTpfRet = true;
                    }

                    // The invoiced flag is compared after bRenvBooleanWithInteger on both sides.
                    // It is part of this key but is not one of the break helper's fields.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPerfFactArg.strRuptPerfFact.viJrtDonneeFacture) != ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "jrtDonneeFacture")))
                    {
                        bTestAjoutRuptTpfRet = true;
                    }

                    break;
            }

            // The caller has already moved to the next row, so true means the group held in
            // strRuptPerfFact is complete and can be written.
            return bTestAjoutRuptTpfRet;
        }

        /// <summary>
        /// Seeds the group totals and key fields from the current source row. It must set every
        /// field that bTestAjoutRuptTpf compares, otherwise the next row would always look like a
        /// new group.
        /// </summary>
        private void InitCpteursTpf(ref StruPerfFact strPerfFactArg)
        {
            // Only time lines (TP) count as hours and only BU lines count as units; other
            // categories start the group at 0 for these totals.
            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "cafCodeCategorie")) == "TP")
            {
                // Example: a TP row with proNombre 3.5 starts the group at 3.5 hours and 0 units.
                strPerfFactArg.strRuptPerfFact.vlfNbrHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proNombre");
            }
            else
            {
                strPerfFactArg.strRuptPerfFact.vlfNbrHeures = 0;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "cafCodeCategorie")) == "BU")
            {
                // A BU row starts the unit total at its proNombre and the hours at 0; a row in any
                // other category starts both at 0.
                strPerfFactArg.strRuptPerfFact.vlfNbrBU = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proNombre");
            }
            else
            {
                strPerfFactArg.strRuptPerfFact.vlfNbrBU = 0;
            }

            // ajouter ligne pour prendre en compte la TVA pour les FM
            double lfMontantTVAPourFMPerfFact = default;
            // Computed once per row and used for both the billable amount and the cost, so the
            // same tax is taken off each.
            lfMontantTVAPourFMPerfFact = this.lfMontantTVAPourFMPerfFact(ref strPerfFactArg);

            // Non-billable lines add nothing to the billable amount. The FM tax amount is taken
            // off the sale price so that billable does not include it. Example: price 120 and FM
            // tax 20 give a billable amount of 100.
            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proLigneNonFacturable")) == 0)
            {
                strPerfFactArg.strRuptPerfFact.vlfMtFacturable = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixVenteTotal")) - lfMontantTVAPourFMPerfFact;
            }
            else
            {
                strPerfFactArg.strRuptPerfFact.vlfMtFacturable = default;
            }


            // With this option, cost is also zero for non-billable lines; without it, every line's
            // cost counts. In both cases the FM tax amount is removed from the cost.
            if (strPerfFactArg.strFiltrePrcp01.strWhSof.bCalcPrixRevientNoIfLigneNonFacturableFrm == true)
            {
                // Example with the option on: a billable row with a cost of 80 and an FM tax of 20
                // starts the cost at 60, while a non-billable row starts it at 0.
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proLigneNonFacturable")) == 0)
                {
                    strPerfFactArg.strRuptPerfFact.vlfPrixRevient = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixRevientTotal")) - lfMontantTVAPourFMPerfFact;
                }
                else
                {
                    strPerfFactArg.strRuptPerfFact.vlfPrixRevient = default;
                }
            }
            else
            {
                // Example with the option off: a non-billable row with a cost of 30 and no FM tax
                // starts the cost at 30.
                strPerfFactArg.strRuptPerfFact.vlfPrixRevient = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixRevientTotal")) - lfMontantTVAPourFMPerfFact;
            }

            // Only rows linked to an invoice line (proNoEnregLfa not 0) carry an invoiced amount;
            // all other rows contribute 0.
            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proNoEnregLfa")) == 0)
            {
                strPerfFactArg.strRuptPerfFact.vlfMtFacture = default;
            }
            else
            {
                // Example: a row with proNoEnregLfa 0 and lfaMontant 50 still starts the invoiced
                // total at 0.
                strPerfFactArg.strRuptPerfFact.vlfMtFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "lfaMontant");
            }



            // Work in progress counts the full sale price of lines in state EC, with no FM tax
            // deduction, unlike the billable amount.
            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proEtatEnCours")) == "EC")
            {
                // Example: an EC row with a price of 120 and an FM tax of 20 adds 120 to work in
                // progress but only 100 to billable.
                strPerfFactArg.strRuptPerfFact.vlfEnCours = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixVenteTotal");
            }
            else
            {
                strPerfFactArg.strRuptPerfFact.vlfEnCours = default;
            }

            // These key fields are what bTestAjoutRuptTpf compares with each later row. They come
            // from the row that opens the group and stay fixed until the next break.
            strPerfFactArg.strRuptPerfFact.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "misNoEnreg");
            strPerfFactArg.strRuptPerfFact.vDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "finDeMois");
            strPerfFactArg.strRuptPerfFact.vszOrigLignePerf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "OrigLignePerf01");
            strPerfFactArg.strRuptPerfFact.vszCategorieJrt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "CategorieJrt01");
            strPerfFactArg.strRuptPerfFact.viJrtDonneeFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "jrtDonneeFacture");

            // The descriptive fields also come from the first row only, so if they differ within a
            // group, the written row shows the first row's values.
            strPerfFactArg.strRuptPerfFact.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "grpCodeEntite");
            strPerfFactArg.strRuptPerfFact.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "micCodeMission");
            strPerfFactArg.strRuptPerfFact.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "misCodeMillesime");
            strPerfFactArg.strRuptPerfFact.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "grpCodeGroupe");
            strPerfFactArg.strRuptPerfFact.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "micLibelleMission");
            strPerfFactArg.strRuptPerfFact.vDateClotureDossier = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "dateFinMaxCloture001");
            strPerfFactArg.strRuptPerfFact.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "misCodeDossier");
            strPerfFactArg.strRuptPerfFact.vszNomDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "nomDossier0001");
            strPerfFactArg.strRuptPerfFact.vszRaisonSocialeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "dosRaisonSociale");
            // The owner fields are stored in every mode, because AjouteUnEnregTpfRegroupe writes
            // the owner columns for every row, not only in owner mode.
            strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "dosProprietaireDossier");
            strPerfFactArg.strRuptPerfFact.vszNomDossierProprietaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "nomDossierProprietaire");
            strPerfFactArg.strRuptPerfFact.vszRaisonSocialeProprietaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "raisonSocialeProprietaire");
        }

        /// <summary>
        /// Writes one aggregated row for the current group, but only if at least one total is
        /// non-zero. Groups whose totals are all zero are dropped, and they take no number in
        /// tpfNoEnreg.
        /// </summary>
        private void AjouteUnEnregTpfRegroupe(ref StruPerfFact strPerfFactArg)
        {
            bool bInitZeroOk = default;

            // A total counts when it is non-zero after lfNullZero, so negative totals also cause a
            // write. Example: a cost of −50 with all else at 0 writes a row, and six totals of 0
            // write none.
            bInitZeroOk = false;
            if (ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfNbrHeures) != 0)
            {
                bInitZeroOk = true;
            }

            if (ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfNbrBU) != 0)
            {
                bInitZeroOk = true;
            }

            if (ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfPrixRevient) != 0)
            {
                bInitZeroOk = true;
            }

            if (ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfMtFacturable) != 0)
            {
                bInitZeroOk = true;
            }

            if (ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfMtFacture) != 0)
            {
                bInitZeroOk = true;
            }

            if (ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfEnCours) != 0)
            {
                bInitZeroOk = true;
            }

            if (bInitZeroOk == true)
            {
                // tpfNoEnreg is a running count of rows written in this run. The same counter
                // drives the progress display.
                strPerfFactArg.lNoEnregTpf++;
                // A new destination record is started here and saved only by
                // UpdateAfterAddNewRecordSetRcdDest at the end, so every field set in between goes
                // to the same row.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPerfFactArg.strRcdDestTpf, strPerfFactArg.strArg);


                // Each written row is tagged with the current user id taken from strArg.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfNoPoste", strPerfFactArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfNoEnreg", strPerfFactArg.lNoEnregTpf);
                // Every loaded row starts with tpfAfficher set to true.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfAfficher", ClassesDAO.Library.iRenvIntegerWithBoolean(true));


                // The period bounds from the filter are copied onto every row and are the same for
                // all rows of the run.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfDateDebFrm", strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfDateFinFrm", strPerfFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

                // With the owner option, only the file columns are filled, using the owner when
                // the group has one. The fallback order for the label is name, then company name,
                // then code, and for the company name it is company name, then name, then code.
                // Engagement, month and origin columns are then left for the SQL pass in
                // RensLibelleTempPerfFact.
                switch (strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire)
                {
                    case (int)EnumFiltreDossierProprietaireDossier.FiltreDossierProprietaireDossier_Oui:

                        // Owner mode: a group whose rows have no owner is written under its own
                        // file code, name and company name.
                        if (ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire) == "")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeDossier", strPerfFactArg.strRuptPerfFact.vszCodeDossier);
                            // Example: an empty name, company name Alpha and code F01 give both
                            // the label and the company name Alpha; if the company name is empty
                            // too, both become F01.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLibelleDossier", ClassesDAO.Library.szRenvChaineWith3Chaines((ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszNomDossier)), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszRaisonSocialeDossier), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossier)));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfRaisonSocialeDossier", ClassesDAO.Library.szRenvChaineWith3Chaines((ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszRaisonSocialeDossier)), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszNomDossier), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossier)));
                        }
                        else
                        {
                            // A group with an owner is written under the owner's code, and its
                            // label and company name follow the same fallback order from the owner
                            // fields.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeDossier", strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLibelleDossier", ClassesDAO.Library.szRenvChaineWith3Chaines((ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszNomDossierProprietaire)), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszRaisonSocialeProprietaire), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire)));
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfRaisonSocialeDossier", ClassesDAO.Library.szRenvChaineWith3Chaines((ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszRaisonSocialeProprietaire)), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszNomDossierProprietaire), ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire)));
                        }

                        break;
                    default:

                        // In default mode the full key and the descriptive fields are written as
                        // InitCpteursTpf stored them from the group's first row.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeEntite", strPerfFactArg.strRuptPerfFact.vszCodeEntite);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeMission", strPerfFactArg.strRuptPerfFact.vszCodeMission);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeMillesime", strPerfFactArg.strRuptPerfFact.vszCodeMillesime);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeGroupe", strPerfFactArg.strRuptPerfFact.vszCodeGroupe);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfNoEnregMis", strPerfFactArg.strRuptPerfFact.vlNoEnregMis);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfMois", strPerfFactArg.strRuptPerfFact.vDate);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeDossier", strPerfFactArg.strRuptPerfFact.vszCodeDossier);
                        // Name and company name are written as read and can be null.
                        // RensLibelleTempPerfFact later fills the null ones from Dossiers or from
                        // the code.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLibelleDossier", strPerfFactArg.strRuptPerfFact.vszNomDossier);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfRaisonSocialeDossier", strPerfFactArg.strRuptPerfFact.vszRaisonSocialeDossier);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLibelleMission", strPerfFactArg.strRuptPerfFact.vszLibelleMission);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfDateClotureDossier", strPerfFactArg.strRuptPerfFact.vDateClotureDossier);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfOrigLignePerf", strPerfFactArg.strRuptPerfFact.vszOrigLignePerf);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCategorieJrt", strPerfFactArg.strRuptPerfFact.vszCategorieJrt);
                        // Journal rows get a fixed line label: the invoiced flag takes priority,
                        // then the journal category decides. A category other than TP or FD gets
                        // no label.
                        if (strPerfFactArg.strRuptPerfFact.vszOrigLignePerf == "JRT")
                        {
                            // Example: a JRT group with the invoiced flag set and category TP is
                            // labelled JR facture, not JR temps.
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPerfFactArg.strRuptPerfFact.viJrtDonneeFacture) == true)
                            {
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLibelleLigne", "JR facture");
                            }
                            else
                            {
                                // A JRT group that is not invoiced gets a label only for category
                                // TP or FD; any other category leaves tpfLibelleLigne unset.
                                switch (ClassesDAO.CopyLibrary.szNullVide(strPerfFactArg.strRuptPerfFact.vszCategorieJrt))
                                {
                                    case "TP":

                                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLibelleLigne", "JR temps");
                                        break;
                                    case "FD":

                                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLibelleLigne", "JR FD");
                                        break;
                                }
                            }
                        }

                        break;
                }

                // The owner columns are written in both modes. In default mode they hold the owner
                // read from the group's first row.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfCodeProprietaireDossier", strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfNomProprietaireDossier", strPerfFactArg.strRuptPerfFact.vszNomDossierProprietaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfRaisonSocialeProprietaireDossier", strPerfFactArg.strRuptPerfFact.vszRaisonSocialeProprietaire);

                // The six totals are written as held, including 0 for totals that did not apply to
                // this group's rows.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLigneNbrHeures", strPerfFactArg.strRuptPerfFact.vlfNbrHeures);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLigneNbrBU", strPerfFactArg.strRuptPerfFact.vlfNbrBU);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLignePrixRevient", strPerfFactArg.strRuptPerfFact.vlfPrixRevient);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLigneMtFacturable", strPerfFactArg.strRuptPerfFact.vlfMtFacturable);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLigneMtFacture", strPerfFactArg.strRuptPerfFact.vlfMtFacture);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strPerfFactArg.strRcdDestTpf.rcdDest, "tpfLigneEnCours", strPerfFactArg.strRuptPerfFact.vlfEnCours);


                // Until this call the new row is not saved; leaving it out would drop every field
                // set above.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPerfFactArg.strRcdDestTpf, strPerfFactArg.strArg);
            }
        }

        /// <summary>
        /// Adds the current row to the open group using the same rules as InitCpteursTpf. A
        /// condition changed in one of the two methods must also be changed in the other, or the
        /// first row of a group would be treated differently from the rest.
        /// </summary>
        private void AjouteCpteursPourTpf(ref StruPerfFact strPerfFactArg)
        {
            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "cafCodeCategorie")) == "TP")
            {
                // Example: a group at 3.5 hours and a next TP row with proNombre 2 give 5.5, while
                // a BU row leaves the hours unchanged and adds to the units.
                strPerfFactArg.strRuptPerfFact.vlfNbrHeures = ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfNbrHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proNombre"));
            }

            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "cafCodeCategorie")) == "BU")
            {
                strPerfFactArg.strRuptPerfFact.vlfNbrBU = ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfNbrBU) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proNombre"));
            }

            // ajouter ligne pour prendre en compte la TVA pour les FM
            double lfMontantTVAPourFMPerfFact = default;
            lfMontantTVAPourFMPerfFact = this.lfMontantTVAPourFMPerfFact(ref strPerfFactArg);

            // Non-billable rows leave the total as it is instead of setting it to 0, which adds
            // nothing, just as InitCpteursTpf does for a first row.
            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proLigneNonFacturable")) == 0)
            {
                strPerfFactArg.strRuptPerfFact.vlfMtFacturable = ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfMtFacturable) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixVenteTotal")) - lfMontantTVAPourFMPerfFact;
            }

            // Example with the option off: a held cost of 60 and a next non-billable row with a
            // cost of 30 and no FM tax give 90; with the option on, the total stays 60.
            if (strPerfFactArg.strFiltrePrcp01.strWhSof.bCalcPrixRevientNoIfLigneNonFacturableFrm == true)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proLigneNonFacturable")) == 0)
                {
                    strPerfFactArg.strRuptPerfFact.vlfPrixRevient = ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfPrixRevient) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixRevientTotal")) - lfMontantTVAPourFMPerfFact;
                }
            }
            else
            {
                strPerfFactArg.strRuptPerfFact.vlfPrixRevient = ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfPrixRevient) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixRevientTotal")) - lfMontantTVAPourFMPerfFact;
            }

            // Example: a held invoiced total of 100 and a row with proNoEnregLfa 7 and lfaMontant
            // 40 give 140; the same row with proNoEnregLfa 0 adds nothing.
            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proNoEnregLfa")) != 0)
            {
                strPerfFactArg.strRuptPerfFact.vlfMtFacture = ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfMtFacture) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "lfaMontant"));
            }


            // Only EC rows add their full sale price to work in progress; rows in any other state
            // leave it unchanged.
            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "proEtatEnCours")) == "EC")
            {
                strPerfFactArg.strRuptPerfFact.vlfEnCours = ClassesDAO.CopyLibrary.lfNullZero(strPerfFactArg.strRuptPerfFact.vlfEnCours) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPerfFactArg.rcdOrigTpf, "prixVenteTotal"));
            }
        }

        /// <summary>
        /// Clears the six totals and the key and file fields before a load, so nothing from an
        /// earlier load is held at the first comparison. The entity, mission, vintage, group and
        /// mission label fields are not cleared here; InitCpteursTpf sets them for each group.
        /// </summary>
        private void RazCompteursTpf(ref StruPerfFact strPerfFactArg)
        {
            strPerfFactArg.strRuptPerfFact.vlfNbrHeures = default;
            strPerfFactArg.strRuptPerfFact.vlfNbrBU = default;
            strPerfFactArg.strRuptPerfFact.vlfPrixRevient = default;
            strPerfFactArg.strRuptPerfFact.vlfMtFacturable = default;
            strPerfFactArg.strRuptPerfFact.vlfMtFacture = default;
            strPerfFactArg.strRuptPerfFact.vlfEnCours = default;
            strPerfFactArg.strRuptPerfFact.vszCodeDossier = null;
            strPerfFactArg.strRuptPerfFact.vszNomDossier = null;
            strPerfFactArg.strRuptPerfFact.vszRaisonSocialeDossier = null;
            strPerfFactArg.strRuptPerfFact.vlNoEnregMis = default;
            strPerfFactArg.strRuptPerfFact.vDate = default;
            strPerfFactArg.strRuptPerfFact.vszOrigLignePerf = null;
            strPerfFactArg.strRuptPerfFact.vszCategorieJrt = null;
            strPerfFactArg.strRuptPerfFact.vDateClotureDossier = default;
            strPerfFactArg.strRuptPerfFact.vszCodeDossierProprietaire = null;
            strPerfFactArg.strRuptPerfFact.vszNomDossierProprietaire = null;
            strPerfFactArg.strRuptPerfFact.vszRaisonSocialeProprietaire = null;
        }

        /// <summary>
        /// Rebuilds the grouping source on Performances, with the same filters as the report. The
        /// break fields added below set the processing order, and that order must follow the group
        /// key used by bTestAjoutRuptTpf.
        /// </summary>
        private void AjoutEnregistrementRegroupesInTpf(ref StruPerfFact strPerfFactArg)
        {
            // The destination recordset that AjouteUnEnregTpfRegroupe writes to is set up here,
            // before any group exists, and is closed at the end of this method.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPerfFactArg.strRcdDestTpf, strPerfFactArg.strArg);

            RazCompteursTpf(ref strPerfFactArg);

            // The break helper is set up again for each load, then given the WHERE text from
            // szRenvQryWhereTpf and the source table name.
            strPerfFactArg.strTpiRupt.Initialize();
            strPerfFactArg.strTpiRupt.szQryWhereAll = szRenvQryWhereTpf(ref strPerfFactArg);
            strPerfFactArg.strTpiRupt.szTableName = "Performances";



            switch (strPerfFactArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire)
            {
                case (int)EnumFiltreDossierProprietaireDossier.FiltreDossierProprietaireDossier_Oui:

                    // The owner field is added first so that rows of one owner stay together;
                    // otherwise a single owner would split into many groups.
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPerfFactArg.strTpiRupt, "dosProprietaireDossier", 2, true, true);
                    break;
            }

            // The file field comes next with the same settings as the owner field, followed by
            // record number, month end, origin and journal category, in the order of the key in
            // bTestAjoutRuptTpf.
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPerfFactArg.strTpiRupt, "misCodeDossier", 2, true, true);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPerfFactArg.strTpiRupt, "misNoEnreg", 1, false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPerfFactArg.strTpiRupt, "finDeMois", 3, false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPerfFactArg.strTpiRupt, "OrigLignePerf01", 2, false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strPerfFactArg.strTpiRupt, "CategorieJrt01", 2, false, false);

            // test si rupture
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strPerfFactArg.strTpiRupt, ref strPerfFactArg.strArg) == true)
            {
                // remplissage initial
                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strPerfFactArg.strTpiRupt, ref strPerfFactArg.strArg) == true)
                {

                    // When the helper reports that the data must be split, each block is read with
                    // its own query. A block ends with its last group written, because the inner
                    // loop writes at the end of its recordset.
                    while (strPerfFactArg.strTpiRupt.bFinBcle == false)
                    {

                        if (((strPerfFactArg.strTpiRupt.rcdTpi.EOF == false)))
                        {
                            // This call must come before the inner method, which reads szQrySelect
                            // and szCodeAffRuptTpi from strTpiRupt for the current block.
                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strPerfFactArg.strTpiRupt);
                            AjoutEnregistrementRegroupesInTpfBoucle(ref strPerfFactArg);
                            // Moving on only after the inner method returns means each block is
                            // fully loaded and written before the next one is opened.
                            strPerfFactArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                        {
                            // bFinBcle is set only here, when rcdTpi reaches its end.
                            strPerfFactArg.strTpiRupt.bFinBcle = true;
                        }

                    }



                }

                // Called once after the loop, also when the first step reports nothing to loop
                // over.
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strPerfFactArg.strTpiRupt);
            }
            else
            {
                // il n'y a pas de rupture pendant la boucle d'extraction des informations
                if (strPerfFactArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    // va consulter la table d'extraction des informations pour ajout
                    ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strPerfFactArg.strTpiRupt);
                    // When no split is needed but the helper counted rows, all of them are read in
                    // one pass; when it counted none, nothing is read and no row is written.
                    AjoutEnregistrementRegroupesInTpfBoucle(ref strPerfFactArg);
                }
            }

            // Closed after every block has been written, so rows from all blocks go through the
            // same destination recordset.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPerfFactArg.strRcdDestTpf, strPerfFactArg.strArg);
        }

        private void AjoutEnregistrementRegroupesInTpfBoucle(ref StruPerfFact strPerfFactArg)
        {
            // The prefix that AffCpteurRemplirTpf shows names the current block, followed by the
            // count of rows written.
            strPerfFactArg.szAffCpteur = "Transférer les données " + strPerfFactArg.strTpiRupt.szCodeAffRuptTpi + Strings.Space((1));

            // rcdOrigTpf is the source recordset read by every counting method, and it stays open
            // for the whole block.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPerfFactArg.rcdOrigTpf, strPerfFactArg.strTpiRupt.szQrySelect, strPerfFactArg.strArg);



            // An empty block leaves nothing to aggregate and writes no row; the recordset is still
            // closed below.
            if (strPerfFactArg.rcdOrigTpf.RecordCount > 0)
            {
                // Only reached when the block has rows, so MoveFirst always has a row to land on.
                strPerfFactArg.rcdOrigTpf.MoveFirst();

                bool bFinBcleRempl = false;
                // The loop ends only when the cursor reaches EOF, and each pass moves the cursor
                // forward exactly once.
                while (bFinBcleRempl == false)
                {
                    if ((strPerfFactArg.rcdOrigTpf.EOF == false))
                    {
                        // bDebBcle is read from strTpiRupt and cleared here, so within one pass of
                        // this loop the seeding happens on the first row only.
                        if (strPerfFactArg.strTpiRupt.bDebBcle == true)
                        {
                            strPerfFactArg.strTpiRupt.bDebBcle = false;
                            // The first row of each group seeds the running totals here; later
                            // rows in the same group only add to them, so skipping this call would
                            // lose the first row's amounts and keep stale totals from the previous
                            // group.
                            InitCpteursTpf(ref strPerfFactArg);
                        }

                        // The cursor moves forward before the break test, so bTestAjoutRuptTpf
                        // compares the totals already held (from the row just read) against the
                        // next row. A group is therefore written when the next row differs, or
                        // when the recordset ends.
                        strPerfFactArg.rcdOrigTpf.MoveNext();

                        if ((strPerfFactArg.rcdOrigTpf.EOF == false))
                        {
                            // Example with keys A, A, B: row 1 seeds, row 2 matches and is added,
                            // row 3 breaks so A is written and B is seeded, then EOF writes B.
                            if (bTestAjoutRuptTpf(ref strPerfFactArg) == true)
                            {
                                // The break was detected on the new row, so the finished group is
                                // written first, then the totals are re-seeded from the new row.
                                // Swapping these two calls would write the new row's values
                                // instead of the finished group.
                                AjouteUnEnregTpfRegroupe(ref strPerfFactArg);
                                InitCpteursTpf(ref strPerfFactArg);
                            }
                            else
                            {
                                // A row with the same key is added to the open group and nothing
                                // is written yet.
                                AjouteCpteursPourTpf(ref strPerfFactArg);
                            }
                        }
                        else
                        {
                            // End of recordset: the last open group has no following row to
                            // trigger a break, so it is written here. Without this call the final
                            // group of every block would be lost.
                            AjouteUnEnregTpfRegroupe(ref strPerfFactArg);
                        }

                        // The counter check runs on every row read, after any write that row
                        // caused.
                        AffCpteurRemplirTpf(ref strPerfFactArg);

                    }
                    else
                    {
                        bFinBcleRempl = true;
                    }

                }


            }


            // The source recordset is closed whether or not it had rows, so the next block can
            // open it again.
            strPerfFactArg.rcdOrigTpf.Close();
        }

        /// <summary>
        /// Opens the connection, empties the temporary table for this scope, loads the groups,
        /// fills in labels and totals, then closes. The counters are reset here so that numbering
        /// starts again at 1 on each run.
        /// </summary>
        private void RemplirTempPerfFact(ref StruPerfFact strPerfFactArg)
        {
            // fonction utilisée pour remplir la table temporaire du stat
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPerfFactArg.strArg, 
                3, 
                EnumBaseOpened.BaseGI, 
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Starting far below zero makes the first progress check in AffCpteurRemplirTpf fire
            // on the first written row, since any lNoEnregTpf exceeds -100000 + 55.
            strPerfFactArg.lCpteurBis = -100000;
            // Each run restarts the written-row count, which gives tpfNoEnreg and feeds the
            // progress display.
            strPerfFactArg.lNoEnregTpf = 0;
            // The prefix stays empty until the first block sets it in
            // AjoutEnregistrementRegroupesInTpfBoucle.
            strPerfFactArg.szAffCpteur = "";

            // suppriler le contenu de la table
            ClassesDAO.SupprTablesTemp01.SupprTempPerfFact(strPerfFactArg.strArg, EnumValueFieldTpfAfficher.WithoutValue);

            // remplir avec les elements des dossiers
            AjoutEnregistrementRegroupesInTpf(ref strPerfFactArg);

            // mettre a jour les libellés
            RensLibelleTempPerfFact(ref strPerfFactArg);

            // The connection in strTbaSql is closed only after the label pass, because
            // RensLibelleTempPerfFact runs its updates on it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPerfFactArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Entry point that gets the filters from the shared application filter, and not from the
        /// caller.
        /// </summary>
        public void LancerRemplirTempPerfFactWithStruArg(StruArg strArgArg)
        {
            // A new structure for each call means no totals, counters or recordsets carry over
            // from an earlier run.
            StruPerfFact strPerfFactArg = new StruPerfFact(ArgumentsDAO, ClassesDAO);
            strPerfFactArg.Initialize();


            // The status line is prepared before the first counter message is shown.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // The caller's StruArg gives the connection and user context; the filters are read
            // separately just below.
            strPerfFactArg.strArg = strArgArg;

            // The filter source is built each time from ArgumentsDAO, and the shared filter
            // structure is passed by ref to GetStruFiltrePrcp01.
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strPerfFactArg.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);



            ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");

            // At this point both strArg and strFiltrePrcp01 are set, which every step of the run
            // reads.
            RemplirTempPerfFact(ref strPerfFactArg);
        }

        /// <summary>
        /// Entry point that uses the arguments and filters carried by the caller's structure.
        /// </summary>
        public void LancerRemplirTempPerfFactWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruPerfFact strPerfFactArg = new StruPerfFact(ArgumentsDAO, ClassesDAO);
            strPerfFactArg.Initialize();

            // Only strArg and strFiltrePrcp01 are taken from the caller, and strTbaTbqArg itself
            // is not changed here even though it is passed by ref.
            strPerfFactArg.strArg = strTbaTbqArg.strArg;

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01( "Suppression contenu table temporaire");

            // Unlike the other entry point, the filters come directly from the caller's structure
            // and not from the shared application filter.
            strPerfFactArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            // Same run as the other entry point: open, clear, load, label and close on the new
            // structure.
            RemplirTempPerfFact(ref strPerfFactArg);
        }
    }
}
