/*
 * Builds and maintains per-user temporary report tables for billing missions, and checks or
 * repairs the Regles rules table and dossier names in a SQL Server database through ADODB. For
 * missions, a public Lancer method composes a WHERE clause from the caller's filters and may open
 * the BaseGI connection. It then calls RemplirTableTempMissionsWithStruRemplirTmi, which copies
 * each row of viewMissions03 into TempMissions through TransfertFieldsMisVersTmi and then calls
 * RensLibelleTempMissions to fill missing labels with UPDATE statements. The rule checks build a
 * query, hand it to Missions02 to fill the rule temporary table, and then ask Missions04 for
 * labels. Most public entry points open the connection, call one private worker and close it
 * again, so the workers run inside that connection.
 */
using System;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using ADODB;
using BillingDAO.Tables;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Keeps the two shared objects passed to the constructor. Every struct the class creates
    /// receives the same pair, and every SQL statement and recordset goes through
    /// ClassesDAO.LibraryBdd.
    /// </summary>
    public class Missions03
    {
        #region Propriétés et variables privées

        /// <summary>
        /// Source of the status-line progress messages (PreparerAffMsgLigneStatusCoala,
        /// AffCompteurInFrmMain01), and passed on to each helper struct built here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Reaches every library and DAO used here: LibraryBdd for connections, recordsets and SQL
        /// execution, Library for formatting SQL literals, and the table, temp-table and sibling
        /// mission classes.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        #endregion

        #region Constructeur et destructeur
        /// <summary>
        /// Stores the shared pair first, then builds the three helpers from the same two instances.
        /// </summary>
        public Missions03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;

            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Copies one mission row into the temp row being added. Each call names the temp column
        /// first and the source column second, so rcdTmiArg must already be in AddNew state and
        /// rcdMisArg must be positioned on a row. The source names come from the viewMissions03,
        /// Adresses and Produits columns selected in RemplirTableTempMissionsWithStruRemplirTmi, so
        /// a column renamed or dropped from that SELECT fails here.
        /// </summary>
        private void TransfertFieldsMisVersTmi(ref Recordset rcdTmiArg, ref Recordset rcdMisArg)
        {
            try
            {
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCodeEntite", rcdMisArg, "grpCodeEntite");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCodeGroupe", rcdMisArg, "grpCodeGroupe");
                // misNoEnreg lands in two temp columns: tmiNoEnregMis here and tmiMisNoEnregMis
                // further down.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiNoEnregGrp", rcdMisArg, "grpNoEnreg");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiNoEnregMic", rcdMisArg, "micNoEnreg");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiNoEnregMis", rcdMisArg, "misNoEnreg");
                // grpLibelle may arrive null; RensLibelleTempMissions later replaces a null
                // tmiLibelleGroupe with the group code.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiLibelleGroupe", rcdMisArg, "grpLibelle");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCodeDossier", rcdMisArg, "misCodeDossier");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCodeMission", rcdMisArg, "micCodeMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCodeMillesime", rcdMisArg, "misCodeMillesime");
                // A null micLibelleMission is later replaced the same way, by the mission code.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisLibelle", rcdMisArg, "micLibelleMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisNoEnregMis", rcdMisArg, "misNoEnreg");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisGuidMis", rcdMisArg, "misGuid");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisDateDebut", rcdMisArg, "misDateDebut");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisDateFin", rcdMisArg, "misDateFin");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisJourFacturation", rcdMisArg, "miaJourFacturation");
                // The valuation mode stores the product code from the Produits left join, so it is
                // null when miaNoEnregPrdModeValorisation matches no product.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisModeValorisation", rcdMisArg, "prdCodeProduit");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisProductionFacturation", rcdMisArg, "misProductionFacturation");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisVerrouillee", rcdMisArg, "misVerrouillee");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCloture", rcdMisArg, "misCloture");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisTransferee", rcdMisArg, "misTransferee");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMiaBudgetVerrouille", rcdMisArg, "miaBudgetVerrouille");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMiaBudgetCloture", rcdMisArg, "miaBudgetCloture");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisModeReglement", rcdMisArg, "miaModeReglement");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisDelaiReglement", rcdMisArg, "miaDelaiReglement");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisDateReglement", rcdMisArg, "miaDateReglement");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisLimiterFraisComplAuxFO_AC", rcdMisArg, "miaLimiterFraisComplAuxFO_AC");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisTauxTVA", rcdMisArg, "miaTauxTVA");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisExpertMission", rcdMisArg, "misExpertMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisResponsableMission", rcdMisArg, "misResponsableMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCollaborateurMission", rcdMisArg, "misCollaborateurMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisCollaborateur2Mission", rcdMisArg, "misCollaborateur2Mission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisNoEnregAdr", rcdMisArg, "miaNoEnregAdr");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisInclureActiviteDansAdresse", rcdMisArg, "miaInclureActiviteDansAdresse");
                // Address columns come from the Adresses left join on miaNoEnregAdr, so a mission
                // without a matching address gets nulls here. The street name adrNomVoie fills the
                // first address line.
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiAdrAdresse1", rcdMisArg, "adrNomVoie");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiAdrAdresse2", rcdMisArg, "adrAdresse2");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiAdrAdresse3", rcdMisArg, "adrAdresse3");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiAdrCodePostal", rcdMisArg, "adrCodePostal");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiAdrVille", rcdMisArg, "adrVille");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisDateDebutBudget", rcdMisArg, "miaDateDebutBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisDateFinBudget", rcdMisArg, "miaDateFinBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTmiArg, "tmiMisTypeGestionBudgetMission", rcdMisArg, "misTypeGestionBudgetMission");
            }
            catch (Exception e)
            {
                // A failure on any field shows an error dialog and returns without rethrowing,
                // leaving the later fields unset; the caller then goes on to Update the row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                   "TransfertFieldsMisVersTmi", "");
            }
        }

        #endregion

        #region Méthodes publiques

        //Remplit les champs libellé de la table temporaire
        public void RensLibelleTempMissions(ref StruArg strArgArg, bool bAffCpteurArg)
        {
            // Fills the label columns of TempMissions with six UPDATE statements, all restricted
            // to this user's rows. Entity and dossier labels are first joined from Dossiers by
            // code. Each join is followed by a pass that copies the code into any label still
            // null, so the code shows only where no Dossiers row matched. Group and mission
            // labels, already copied from the view, get the same code fallback.
            string szWhereForMissions, szSqlRequest;
            // The counter is local, so each call reports steps 1 to 6 when bAffCpteurArg is true.
            int lAgaCompteur01 = 0;

            if (bAffCpteurArg == true)
            {
                lAgaCompteur01++;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lAgaCompteur01));
            }

            // The shared filter starts with " And " so it can be appended after each statement's
            // own condition. It limits every UPDATE to rows whose tmiNoPoste is this user's id and
            // whose tmiCodeApplication is the application code. These are the same two values
            // RemplirTableTempMissionsWithStruRemplirTmi writes into each new row.
            szWhereForMissions = " And TempMissions.tmiNoPoste = " + ClassesDAO.Library
                .szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);

            szWhereForMissions = szWhereForMissions + " And TempMissions.tmiCodeApplication = "
                + ClassesDAO.Library
                .szRenvChaineSQL(strArgArg.strArgConst.vszCodeApplicationTmiFrm, false);

            szSqlRequest = "UPDATE TempMissions ";
            // SQL Server UPDATE ... FROM join: the entity code is looked up as a dossier code, and
            // rows without a match keep their current label.
            szSqlRequest = szSqlRequest + "Set TempMissions.tmiLibelleEntite = Dossiers.dosNomDossier ";
            szSqlRequest = szSqlRequest + " From TempMissions, Dossiers ";
            szSqlRequest = szSqlRequest + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "(TempMissions.tmiMisCodeEntite = Dossiers.dosCodeDossier)";
            szSqlRequest = szSqlRequest + szWhereForMissions;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strArgArg.strTbaSql,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (bAffCpteurArg == true)
            {
                lAgaCompteur01++;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lAgaCompteur01));
            }

            szSqlRequest = "UPDATE TempMissions  ";
            // Entity fallback: rows the previous join left null get the raw entity code as their
            // label.
            szSqlRequest = szSqlRequest + "Set TempMissions.tmiLibelleEntite = TempMissions.tmiMisCodeEntite ";
            szSqlRequest = szSqlRequest + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "TempMissions.tmiLibelleEntite Is Null";
            szSqlRequest = szSqlRequest + szWhereForMissions;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strArgArg.strTbaSql,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (bAffCpteurArg == true)
            {
                lAgaCompteur01++;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lAgaCompteur01));
            }

            szSqlRequest = "UPDATE TempMissions  ";
            // tmiLibelleGroupe was copied from grpLibelle by TransfertFieldsMisVersTmi; only the
            // nulls among them receive the group code.
            szSqlRequest = szSqlRequest + "Set TempMissions.tmiLibelleGroupe = TempMissions.tmiMisCodeGroupe ";
            szSqlRequest = szSqlRequest + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "TempMissions.tmiLibelleGroupe Is Null";
            szSqlRequest = szSqlRequest + szWhereForMissions;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strArgArg.strTbaSql,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (bAffCpteurArg == true)
            {
                lAgaCompteur01++;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lAgaCompteur01));
            }

            szSqlRequest = "UPDATE TempMissions ";
            // Same join as for the entity label, but keyed on the dossier code copied from
            // misCodeDossier.
            szSqlRequest = szSqlRequest + "Set TempMissions.tmiLibelleDossier = Dossiers.dosNomDossier ";
            szSqlRequest = szSqlRequest + " From TempMissions, Dossiers ";
            szSqlRequest = szSqlRequest + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "(TempMissions.tmiMisCodeDossier = Dossiers.dosCodeDossier)";
            szSqlRequest = szSqlRequest + szWhereForMissions;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strArgArg.strTbaSql,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (bAffCpteurArg == true)
            {
                lAgaCompteur01++;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lAgaCompteur01));
            }

            szSqlRequest = "UPDATE TempMissions  ";
            // Dossier fallback, for codes that have no Dossiers row.
            szSqlRequest = szSqlRequest + "Set TempMissions.tmiLibelleDossier = TempMissions.tmiMisCodeDossier ";
            szSqlRequest = szSqlRequest + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "TempMissions.tmiLibelleDossier Is Null";
            szSqlRequest = szSqlRequest + szWhereForMissions;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strArgArg.strTbaSql,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (bAffCpteurArg == true)
            {
                lAgaCompteur01++;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lAgaCompteur01));
            }

            szSqlRequest = "UPDATE TempMissions  ";
            // Mission label fallback: tmiMisLibelle came from micLibelleMission and takes
            // tmiMisCodeMission when null. The sixth counter message is shown just before this
            // statement.
            szSqlRequest = szSqlRequest + "Set TempMissions.tmiMisLibelle = TempMissions.tmiMisCodeMission ";
            szSqlRequest = szSqlRequest + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "TempMissions.tmiMisLibelle Is Null";
            szSqlRequest = szSqlRequest + szWhereForMissions;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strArgArg.strTbaSql,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        //Remplissage table temporaire missions
        public void RemplirTableTempMissionsWithStruRemplirTmi(ref StruArg strArgArg,
            ref string szQryWhereArg, bool bAffCpteurArg)
        {
            // Rebuilds this user's TempMissions rows from scratch. It deletes them, selects the
            // missions matching szQryWhereArg, and appends one temp row per mission, numbered from
            // 1 in the query's sort order. It then closes both recordsets and fills the labels.
            // Any exception is shown in a dialog and not rethrown.
            bool bFinFichier = default(bool);
            bool bAatInsert;
            int lAgaNoEnregMission, lAgaCpteurAff;
            string szSqlRequest;
            // Destination wrapper for the temp table, set up below with the column prefix "tmi";
            // its rcdDest is the recordset that rows are added to.
            StruRcdDest strTmi = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            Recordset rcdMis020 = new Recordset();

            try
            {
                strTmi.Initialize("tmi");

                // Stays false when the query returns no rows, so the label pass is skipped for an
                // empty result.
                bAatInsert = false;

                //Suppression contenu table temporaire
                ClassesDAO.SupprTablesTemp01.SupprTempMissions(strArgArg, strArgArg.strArgConst.vszCodeApplicationTmiFrm);

                // Missions come from viewMissions03 with left joins to Adresses and Produits, so
                // missions without an address or product are kept with nulls. The inner join to
                // Dossiers drops any mission whose misNoEnregDos matches no dossier.
                szSqlRequest = "SELECT Missions.*, Adresses.*, Prd01.prdCodeProduit ";
                szSqlRequest = szSqlRequest + "FROM viewMissions03 As Missions ";
                szSqlRequest = szSqlRequest + "LEFT JOIN Adresses ON (Missions.miaNoEnregAdr = Adresses.adrNoEnreg) ";
                szSqlRequest = szSqlRequest + "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Missions.miaNoEnregPrdModeValorisation) ";
                szSqlRequest = szSqlRequest + "Inner JOIN Dossiers ON (Dossiers.dosNoEnreg = Missions.misNoEnregDos) ";
                // The caller's WHERE text is appended as given. When it is empty, no WHERE clause
                // is added and every mission that has a dossier is selected.
                if (Strings.Len(szQryWhereArg) > 0)
                {
                    szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhereArg;
                }
                // Sorting by entity, group, dossier, mission and millesime decides which mission
                // gets which tmiNoEnreg; for example, the first mission of the first entity gets
                // 1.
                szSqlRequest = szSqlRequest + " Order By Missions.grpCodeEntite, ";
                szSqlRequest = szSqlRequest + "Missions.grpCodeGroupe, Missions.misCodeDossier, ";
                szSqlRequest = szSqlRequest + "Missions.micCodeMission, Missions.misCodeMillesime";

                // The source is opened before the destination is reopened through
                // CloseOpenRecordSetRcdDest; both stay open for the whole copy loop.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMis020, szSqlRequest, strArgArg);
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTmi, strArgArg);

                // Nothing is written when the count is zero, and bAatInsert then stays false.
                if (rcdMis020.RecordCount > 0)
                {
                    rcdMis020.MoveFirst();
                    // Numbering restarts at 1 on each call; the delete above has already cleared
                    // this user's rows for the application code.
                    lAgaNoEnregMission = 1;
                    // Starting far below zero forces a message after the first row.
                    // lAgaNoEnregMission is then 2, which exceeds -100000 + 30, so "Transferer
                    // missions 2" shows and the threshold moves to 2. The next message appears at
                    // 33, then at 64, and so on.
                    lAgaCpteurAff = -100000;
                    bFinFichier = false;
                    bAatInsert = true;
                    while (bFinFichier == false)
                    {
                        if (!(rcdMis020.EOF))
                        {
                            // Each row is built in a fixed order: AddNew, then the user id and
                            // application code that the label UPDATEs filter on, then the running
                            // number, the copied mission fields, and finally Update.
                            // TransfertFieldsMisVersTmi needs the row already in AddNew state.
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTmi, strArgArg);

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB((strTmi.rcdDest), "tmiNoPoste", strArgArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTmi.rcdDest, "tmiCodeApplication", strArgArg.strArgConst.vszCodeApplicationTmiFrm);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTmi.rcdDest, "tmiNoEnreg", (Int32?)lAgaNoEnregMission);
                            TransfertFieldsMisVersTmi(ref strTmi.rcdDest, ref rcdMis020);

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTmi, strArgArg);

                            lAgaNoEnregMission++;
                            if (bAffCpteurArg == true)
                            {
                                if (lAgaNoEnregMission > lAgaCpteurAff + 30)
                                {
                                    ArgumentsDAO.AffCompteurInFrmMain01("Transferer missions " + Convert.ToString(lAgaNoEnregMission));
                                    lAgaCpteurAff = lAgaNoEnregMission;
                                }
                            }
                            // The EOF test at the top of the next pass ends the loop once MoveNext
                            // goes past the last row.
                            rcdMis020.MoveNext();
                        }
                        else
                        {
                            bFinFichier = true;
                        }
                    }
                }
                // Both recordsets are closed before the label pass, so the UPDATE statements run
                // against rows already saved by Update.
                rcdMis020.Close();
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTmi, strArgArg);

                // Labels are filled only when rows were selected, and bAffCpteurArg also decides
                // whether the label steps are counted on screen.
                if (bAatInsert == true)
                {
                    //Remplir les libellés de la table temporaire
                    RensLibelleTempMissions(ref strArgArg, bAffCpteurArg);
                }
            }
            catch (Exception e)
            {
                // An error in the query, the copy loop or the label pass lands here as a dialog,
                // and the rows not yet reached are not written.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                   "RemplirTableTempMissionsWithStruRemplirTmi", "");
            }
        }

        //Lancer remplir table temporaire missions
        public void LancerRemplirTempMissionsWithStruRemplirTmi(ref StruRemplirTmi strRemplirTmiArg,
            ref StruArg strArgArg, bool bNoEnregMisArg, bool bOpenCloseDatabaseArg, bool bAffCpteurArg)
        {
            try
            {
                // With progress on, the status line is prepared before the first message.
                if (bAffCpteurArg == true)
                {
                    ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                    ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                }

                // When false, the caller must already hold an open BaseGI connection in
                // strRemplirTmiArg.strArg. When true, this method opens the connection here and
                // closes it after the fill.
                if (bOpenCloseDatabaseArg == true)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg,
                        3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                        EnumEndPrgException.No);
                }

                string szQryDossiersWhere, szQryRptMissions, szQryWhere = "";
                // Two WHERE fragments come from the main filter: one on the alias Dossiers and one
                // on the alias Missions, both aliases used by the SELECT in
                // RemplirTableTempMissionsWithStruRemplirTmi. bNoEnregMisArg is passed through to
                // the missions fragment alongside the six fixed true flags.
                szQryDossiersWhere = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier
                    (ref strRemplirTmiArg.strFiltrePrcp01, "Dossiers");
                szQryRptMissions = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions
                    (ref strRemplirTmiArg.strFiltrePrcp01, "Missions", true, true, true, true, true, true,
                    bNoEnregMisArg, false);
                // Each non-empty fragment is added after AjoutAndSqlWhereFrm has prepared
                // szQryWhere. If both fragments are empty, szQryWhere stays empty and the fill
                // runs with no WHERE.
                if (Strings.Len(szQryDossiersWhere) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                    szQryWhere = szQryWhere + Strings.Space(1) + szQryDossiersWhere;
                }
                if (Strings.Len(szQryRptMissions) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                    szQryWhere = szQryWhere + Strings.Space(1) + szQryRptMissions;
                }
                // The combined clause is stored in strRemplirTmiArg.szQryWhereMission, which is
                // passed by reference to the fill, so the caller's struct keeps the clause that
                // was used.
                strRemplirTmiArg.szQryWhereMission = szQryWhere;

                RemplirTableTempMissionsWithStruRemplirTmi(ref strRemplirTmiArg.strArg, ref strRemplirTmiArg.szQryWhereMission, bAffCpteurArg);

                // The connection is closed only when this method opened it.
                if (bOpenCloseDatabaseArg == true)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);
                }
            }
            catch (Exception e)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e,
                   "LancerRemplirTempMissionsWithStruRemplirTmi", "");
            }
        }

        //Lancer remplir table temporaire missions With StruMouli
        public void LancerRemplirTempMissionsWithStruMouli(ref StruMouli strMouliArg)
        {
            // Builds a fresh StruRemplirTmi from the arguments in strMouliArg and runs the fill
            // with bNoEnregMisArg false, opening and closing its own connection and showing
            // progress.
            StruRemplirTmi strRemplirTmiFrm = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmiFrm.Initialize();

            strRemplirTmiFrm.RensStruFiltrePrcp01(strMouliArg.strArg);

            LancerRemplirTempMissionsWithStruRemplirTmi(ref strRemplirTmiFrm, ref
                   strRemplirTmiFrm.strArg, false, true, true);
        }

        /// <summary>
        /// Works like the StruMouli variant, except the main filter is then replaced by the
        /// caller's strFiltrePrcp01. The replacement comes after RensStruFiltrePrcp01, so the
        /// caller's filter is the one the fill uses.
        /// </summary>
        public void LancerRemplirTempMissionsWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruRemplirTmi strRemplirTmiFrm = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmiFrm.Initialize();

            strRemplirTmiFrm.RensStruFiltrePrcp01(strTbaTbqArg.strArg);

            strRemplirTmiFrm.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            LancerRemplirTempMissionsWithStruRemplirTmi(ref strRemplirTmiFrm, ref
                   strRemplirTmiFrm.strArg, false, true, true);
        }

        //Vérifie s'il y a un autre déjà le code groupe + le dossier du groupe initial
        public bool bLancerRechercheNewGrpFact(ref StruRemplirTmi strRemplirTmiArg)
        {
            // Looks up the distinct groups in viewMissions03 that hold the filter's entity and
            // dossier. Returns true only when exactly two rows come back and one of them has the
            // filter's group code; the other row's code and its code-with-label text are then left
            // in szCodeGrpNewRech and szLibCodeGrpNewRech. With zero, one, or three or more rows
            // it returns false and both fields stay null. When neither of two rows matches, it
            // returns false but the fields hold the row read last.
            bool bFinFichier, bMemeCodeGroupe;
            string szSqlRequest;
            Recordset rcdGrp010 = new Recordset();

            bMemeCodeGroupe = false;
            // Cleared first, so a result from an earlier call never survives a call that finds no
            // other group.
            strRemplirTmiArg.szLibCodeGrpNewRech = null;
            strRemplirTmiArg.szCodeGrpNewRech = null;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            // DISTINCT applies to code and label together, so one group code with two different
            // labels in the view counts as two rows.
            szSqlRequest = "Select Distinct grpCodeGroupe, grpLibelle From viewMissions03 ";
            szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "grpCodeEntite = " + ClassesDAO.Library
                .szRenvChaineSQL(strRemplirTmiArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);

            szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "misCodeDossier = " + ClassesDAO.Library.
                szRenvChaineSQL(strRemplirTmiArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdGrp010, szSqlRequest, strRemplirTmiArg.strArg);

            if (rcdGrp010.RecordCount > 0)
            {
                // The recordset is moved to its end before the two-row test, then back to the
                // first row before the scan.
                rcdGrp010.MoveLast();

                if (rcdGrp010.RecordCount == 2)
                {
                    rcdGrp010.MoveFirst();

                    bFinFichier = false;

                    while (bFinFichier == false)
                    {
                        if (!(rcdGrp010.EOF))
                        {
                            // Both codes go through szNullVide before the comparison, so the
                            // database value and the filter value are compared in the same form.
                            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd
                                .vszNullValueDbADODB(rcdGrp010, "grpCodeGroupe")) ==
                                ClassesDAO.CopyLibrary.szNullVide(strRemplirTmiArg
                                .strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation))
                            {
                                bMemeCodeGroupe = true;
                            }
                            else
                            {
                                // Records the group that differs from the filter's group, as its
                                // code and as text built by szRenvLibCodeWithParentheses from code
                                // and label.
                                strRemplirTmiArg.szCodeGrpNewRech = ClassesDAO.LibraryBdd
                                .vszNullValueDbADODB(rcdGrp010, "grpCodeGroupe");
                                strRemplirTmiArg.szLibCodeGrpNewRech =
                                    ClassesDAO.Library.szRenvLibCodeWithParentheses
                                    (ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdGrp010,
                                    "grpCodeGroupe"), ClassesDAO.LibraryBdd
                                    .vszNullValueDbADODB(rcdGrp010, "grpLibelle"));
                            }
                            rcdGrp010.MoveNext();
                        }
                        else
                        {
                            bFinFichier = true;
                        }
                    }
                }
            }
            rcdGrp010.Close();

            // The connection this method opened is closed whatever the count was.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);

            return bMemeCodeGroupe;
        }

        //Remplit la table temporaire TprMisRegles
        private void RemplitTableTempRptMisReglesWithReglesBULI(ref StruReglesDouble strReglesDoubleArg)
        {
            // Lists the rules of one duplicate group found by RechercherReglesBULIChevauchent. The
            // current row of rcdReg020 supplies the category code, month, dossier code and mission
            // record number, and the query selects every rule that shares all four. The query is
            // handed to Missions02.AjouteEnregTempTprMisRegles in szQryRechMisRegles, which
            // appends through the destination the caller has already opened.
            string szSqlRequest;

            szSqlRequest = "Select Missions.*, ";
            szSqlRequest = szSqlRequest + "Regles.regNoEnreg,";
            szSqlRequest = szSqlRequest + "Regles.regRegroupement,";
            szSqlRequest = szSqlRequest + "Regles.regRang,";
            szSqlRequest = szSqlRequest + "Regles.regMois,";
            szSqlRequest = szSqlRequest + "Caf01.cafCodeCategorie, Caf01.cafNoEnreg, Prd01.prdCodeProduit, ";
            szSqlRequest = szSqlRequest + "Regles.regCodeStatistique,";
            szSqlRequest = szSqlRequest + "Regles.regNumeroOrdre,";
            szSqlRequest = szSqlRequest + "Regles.regLibelle,";
            szSqlRequest = szSqlRequest + "Regles.regPourcentage,";
            szSqlRequest = szSqlRequest + "Regles.regMontant,";
            szSqlRequest = szSqlRequest + "Regles.regCompte,";
            szSqlRequest = szSqlRequest + "Regles.regCodeCommentaire ";
            szSqlRequest = szSqlRequest + "FROM Regles ";
            szSqlRequest = szSqlRequest + "INNER JOIN viewMissions03 As Missions ON (Regles.regNoEnregMis = Missions.misNoEnreg) ";
            szSqlRequest = szSqlRequest + "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Missions.miaNoEnregPrdModeValorisation) ";
            szSqlRequest = szSqlRequest + "LEFT JOIN CategorieFamille As Caf01 ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "Caf01.cafCodeCategorie = " + ClassesDAO.Library.
                szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg020, "cafCodeCategorie"), false);

            //Si requête sur mois
            szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
            // In SQL "= NULL" never matches, so a null month in the group row becomes "Is Null".
            // Otherwise the month is written as a SQL Server date literal by szRenvDateSQLSqlSrvr.
            if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strReglesDoubleArg.rcdReg020, "regMois"))
            {
                szSqlRequest = szSqlRequest + "Regles.regMois Is Null";
            }
            else
            {
                szSqlRequest = szSqlRequest + "Regles.regMois = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr
                    (ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strReglesDoubleArg.rcdReg020, "regMois"), false);
            }

            //Si requête sur missions
            szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
            // Same null handling for the dossier code, which is null when the rule's mission had
            // no row in the view left-joined by the grouping query.
            if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strReglesDoubleArg.rcdReg020, "misCodeDossier"))
            {
                szSqlRequest = szSqlRequest + "Missions.misCodeDossier Is Null";
            }
            else
            {
                szSqlRequest = szSqlRequest + "Missions.misCodeDossier = " + ClassesDAO.Library.
                    szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg020, "misCodeDossier"), false);
            }

            //Si requête sur mission
            szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
            // The mission record number narrows the group to one mission, matching the
            // regNoEnregMis column of the GROUP BY.
            szSqlRequest = szSqlRequest + "Regles.regNoEnregMis = " + ClassesDAO.Library
                .szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strReglesDoubleArg.rcdReg020, "regNoEnregMis"), false);

            // Counter display is off here because the caller shows progress per group, and the
            // category field is left empty.
            strReglesDoubleArg.szQryRechMisRegles = szSqlRequest;
            strReglesDoubleArg.bAffCpteur = false;
            strReglesDoubleArg.szCategorieFrm = "";

            ClassesDAO.Missions02.AjouteEnregTempTprMisRegles(ref strReglesDoubleArg);
        }

        //Rechercher les regles BU/LI en double
        private void RechercherReglesBULIChevauchent(ref StruArg strArgArg)
        {
            // Finds BU and LI rules that occur more than once for the same month, category,
            // mission record and dossier, and lists every rule of each such group in the rule temp
            // table for this application code. The temp table is cleared and its destination
            // opened once before the loop. Each group appends through that same destination, which
            // is closed before Missions04 fills the labels.
            bool bFinFichier;
            string szSqlRequest;
            int lNoEnregUpdatePrec;
            StruReglesDouble strReglesDouble = new StruReglesDouble(ArgumentsDAO, ClassesDAO);

            strReglesDouble.Initialize();
            strReglesDouble.SetCodeAppliEleFactAndStruArg(ref strArgArg);

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche table regles");
            //Suppression contenu table temporaire
            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strReglesDouble.strArg, strReglesDouble.vszCodeApplicationForTrm);
            // The row counter starts at 0, and the progress test reads it after each group.
            strReglesDouble.lNoEnregTrm = 0;
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strReglesDouble.strRcdDestTrm, strReglesDouble.strArg);

            szSqlRequest = "Select regMois, Caf01.cafCodeCategorie, Caf01.cafNoEnreg, ";
            szSqlRequest = szSqlRequest + "regNoEnregMis, Missions.misCodeDossier, count(*) As Nbre ";
            szSqlRequest = szSqlRequest + " From Regles ";
            szSqlRequest = szSqlRequest + " LEFT JOIN viewMissions03 As Missions ON (Regles.regNoEnregMis = Missions.misNoEnreg) ";
            szSqlRequest = szSqlRequest + " LEFT JOIN CategorieFamille As Caf01 ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            // The condition on Caf01 excludes rules whose category record is missing, because
            // their category code is null after the left join.
            szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1) + "Caf01.cafCodeCategorie In ('BU', 'LI') ";
            szSqlRequest = szSqlRequest + "Group By regMois, Caf01.cafCodeCategorie, Caf01.cafNoEnreg, ";
            szSqlRequest = szSqlRequest + "regNoEnregMis, Missions.misCodeDossier ";
            // Only groups with at least two rules are returned. Each row carries the shared keys
            // that RemplitTableTempRptMisReglesWithReglesBULI turns into its WHERE clause.
            szSqlRequest = szSqlRequest + " Having count(*) > 1";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strReglesDouble.rcdReg020, szSqlRequest, strReglesDouble.strArg);

            if (strReglesDouble.rcdReg020.RecordCount > 0)
            {
                strReglesDouble.rcdReg020.MoveFirst();

                bFinFichier = false;

                // The low start forces a message after the first group, since lNoEnregTrm,
                // starting at 0, is above -100000 + 55. Later messages appear once the count
                // passes the last shown value by more than 55.
                lNoEnregUpdatePrec = -100000;

                while (bFinFichier == false)
                {
                    if (!(strReglesDouble.rcdReg020.EOF))
                    {
                        RemplitTableTempRptMisReglesWithReglesBULI(ref strReglesDouble);

                        if (strReglesDouble.lNoEnregTrm > lNoEnregUpdatePrec + 55)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Recherche regles BU/LI qui se chevauchent " +
                            Convert.ToString(strReglesDouble.lNoEnregTrm));
                            lNoEnregUpdatePrec = strReglesDouble.lNoEnregTrm;
                        }
                        strReglesDouble.rcdReg020.MoveNext();
                    }
                    else
                    {
                        bFinFichier = true;
                    }
                }
            }
            // The grouping recordset is closed first, then the destination, and only then are
            // labels filled for the rows just added.
            strReglesDouble.rcdReg020.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strReglesDouble.strRcdDestTrm, strReglesDouble.strArg);

            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strReglesDouble.strArg, strReglesDouble.vszCodeApplicationForTrm, true);
        }

        //Lancer la recherche des regles BU/LI en double
        public void LancerRechercheReglesBULIChevauchent(StruArg strArgArg)
        {
            // Builds the argument set from strArgArg, prepares the status line, opens BaseGI for
            // the whole search and closes it afterwards.
            StruRemplirTmi strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmi.Initialize();

            strRemplirTmi.RensStruFiltrePrcp01(strArgArg);

            //Vider le contenu de la table TprMisRegles
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3, ConstantsTypes
                .EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            RechercherReglesBULIChevauchent(ref strRemplirTmi.strArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);
        }

        //Rechercher les regles  périodiques montant null
        private void RechercherReglesMisCOFOPRACMontantNull(ref StruArg strArgArg)
        {
            // Lists two kinds of rules: FO, AC, PR and ACFO rules whose amount is null or zero,
            // and CO, RC and RF rules whose amount and percentage are both null or zero. CO, RC
            // and RF are also the only three codes for which bCategorieRegleFacturationPourcentage
            // returns true. The rows go into the cleared rule temp table for this application code
            // with progress shown, and then get their labels.
            string szSqlRequest;
            StruReglesDouble strReglesDouble = new StruReglesDouble(ArgumentsDAO, ClassesDAO);
            strReglesDouble.Initialize();

            strReglesDouble.SetCodeAppliEleFactAndStruArg(ref strArgArg);

            szSqlRequest = "Select Missions.*, ";
            szSqlRequest = szSqlRequest + "Regles.regNoEnreg,";
            szSqlRequest = szSqlRequest + "Regles.regRegroupement,";
            szSqlRequest = szSqlRequest + "Regles.regRang,";
            szSqlRequest = szSqlRequest + "Regles.regMois,";
            szSqlRequest = szSqlRequest + "Caf01.cafCodeCategorie, Caf01.cafNoEnreg, Prd01.prdCodeProduit, ";
            szSqlRequest = szSqlRequest + "Regles.regCodeStatistique,";
            szSqlRequest = szSqlRequest + "Regles.regNumeroOrdre,";
            szSqlRequest = szSqlRequest + "Regles.regLibelle,";
            szSqlRequest = szSqlRequest + "Regles.regPourcentage,";
            szSqlRequest = szSqlRequest + "Regles.regMontant,";
            szSqlRequest = szSqlRequest + "Regles.regCompte,";
            szSqlRequest = szSqlRequest + "Regles.regCodeCommentaire ";
            szSqlRequest = szSqlRequest + "FROM Regles ";
            // The left joins keep rules with no mission in the view, no product or no category
            // record. The WHERE then drops rules with no category record, whose code is null.
            szSqlRequest = szSqlRequest + "LEFT JOIN viewMissions03 As Missions ON (Regles.regNoEnregMis = Missions.misNoEnreg) ";
            szSqlRequest = szSqlRequest + "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Missions.miaNoEnregPrdModeValorisation) ";
            szSqlRequest = szSqlRequest + "LEFT JOIN CategorieFamille As Caf01 ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1);
            // The two parenthesized groups are joined by Or, and IsNull(...,0) = 0 treats null and
            // zero alike. For example, an FO rule with a null amount and a percentage of 5 is
            // listed, while a CO rule with the same values is not, because its percentage is
            // non-zero.
            szSqlRequest = szSqlRequest + "(Caf01.cafCodeCategorie In ('FO', 'AC', 'PR', 'ACFO') ";
            szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "IsNull(Regles.regMontant, 0) = 0)";
            szSqlRequest = szSqlRequest + " Or (";
            szSqlRequest = szSqlRequest + "Caf01.cafCodeCategorie In ('CO', 'RC', 'RF') ";
            szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "IsNull(Regles.regMontant, 0) = 0 And IsNull(Regles.regPourcentage, 0) = 0)";

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche table regles");

            //Suppression contenu table temporaire
            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strReglesDouble.strArg, strReglesDouble.vszCodeApplicationForTrm);

            // The query is set in the struct before the destination is opened;
            // AjouteEnregTempTprMisRegles then receives the struct with szCategorieFrm cleared, as
            // in the other rule searches.
            strReglesDouble.szQryRechMisRegles = szSqlRequest;

            strReglesDouble.lNoEnregTrm = 0;
            strReglesDouble.bAffCpteur = true;
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strReglesDouble.strRcdDestTrm, strReglesDouble.strArg);
            strReglesDouble.szCategorieFrm = "";
            ClassesDAO.Missions02.AjouteEnregTempTprMisRegles(ref strReglesDouble);

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strReglesDouble.strRcdDestTrm, strReglesDouble.strArg);

            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strReglesDouble.strArg, strReglesDouble.vszCodeApplicationForTrm, true);
    }

        //Lancer la recherche des regles périodiques montant null
        public void LancerRechercheReglesMisCOFOPRACMontantNull(StruArg strArgArg)
        {
            // Entry point for the zero-amount search: builds the argument set, prepares the status
            // line, and runs the search inside its own open and close of BaseGI.
            StruRemplirTmi strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmi.Initialize();

            strRemplirTmi.RensStruFiltrePrcp01(strArgArg);

            //Vider le contenu de la table TprMisRegles
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3, 
                ConstantsTypes.EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            RechercherReglesMisCOFOPRACMontantNull(ref strRemplirTmi.strArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);
        }

        //Supprimer les regles COAC/FO/AC/PR/ACFO montant ou pourcentage null
        private void SupprimerReglesFOCOACPRMontantNul(ref StruArg strArgArg)
        {
            // Deletes rules listed in the rule temp table, reading its rows through the query from
            // RenvQryTablesTempo01.RenvQryTempRptMisRegles. Only listed rules are candidates, so
            // that table must already have been filled by one of the rule searches. Each listed
            // rule is deleted only if its live amount and percentage are both null or zero, and a
            // line describing it is added to the journal temp table.
            bool bFinFichier;
            string szSqlRequest;
            int lAgaCpteurAff, lAgaCpteurAffPrec;
            Recordset rcdJrl = new Recordset();
            string szTexteLigne;
            int lAgaSupr;
            StruQryForDtg strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);

            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(strArgArg);

            lAgaSupr = 0;
            // The journal temp table is emptied first, so after the run it holds only this run's
            // lines.
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strQryForDtg.strArg);

            ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(strQryForDtg.strArg, strQryForDtg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdJrl, strQryForDtg.szRenvQrySelect(), strQryForDtg.strArg);
            lAgaCpteurAff = 0;
            lAgaCpteurAffPrec = -100000;
            if (rcdJrl.RecordCount > 0)
            {
                rcdJrl.MoveFirst();
                bFinFichier = false;
                while (bFinFichier == false)
                {
                    if (!(rcdJrl.EOF))
                    {
                        // The extra amount and percentage conditions re-check the live Regles row;
                        // a listed FO rule with a zero amount but a non-zero percentage is
                        // therefore kept.
                        szSqlRequest = "Delete From Regles";
                        szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1);
                        szSqlRequest = szSqlRequest + "Regles.regNoEnreg = " + ClassesDAO.Library
                            .szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdJrl, "trmRegNoEnreg"), false);
                        szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
                        szSqlRequest = szSqlRequest + "IsNull(Regles.regMontant, 0) = 0";
                        szSqlRequest = szSqlRequest + Strings.Space(1) + "And" + Strings.Space(1);
                        szSqlRequest = szSqlRequest + "IsNull(Regles.regPourcentage, 0) = 0";

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strQryForDtg.strArg.strTbaSql,
                            EnumAffDialogException.Yes,
                            EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        // The journal line names the mission as entity/group/dossier with its
                        // label/mission/millesime, and the rule as category/month/account/label.
                        // Each value is formatted by the same helpers used for SQL literals.
                        szTexteLigne = "Mission : ";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmCodeEntite"), false);
                        szTexteLigne = szTexteLigne + "/";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmCodeGroupe"), false);
                        szTexteLigne = szTexteLigne + "/";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmCodeDossier"), false);
                        szTexteLigne = szTexteLigne + Strings.Space(1);
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmLibelleDossier"), false);
                        szTexteLigne = szTexteLigne + "/";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmCodeMission"), false);
                        szTexteLigne = szTexteLigne + "/";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmCodeMillesime"), false);
                        szTexteLigne = szTexteLigne + " (entité/groupe/dossier/mission/millésime). Regle ";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmRegCategorie"), false);
                        szTexteLigne = szTexteLigne + "/";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdJrl, "trmRegMois"), false);
                        szTexteLigne = szTexteLigne + "/";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmRegCompte"), false);
                        szTexteLigne = szTexteLigne + "/";
                        szTexteLigne = szTexteLigne + ClassesDAO.Library
                            .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdJrl, "trmRegLibelle"), false);
                        szTexteLigne = szTexteLigne + " (type/mois/cpt/libelle) supprimee";

                        //Ajoute l'enregsitrement à la table temporaire TprTmpJrl
                        TempJournal01 tmpJrl = new TempJournal01(ArgumentsDAO, ClassesDAO);
                        // A new TempJournal01 is created for each line, and lAgaSupr is passed by
                        // reference so the count is shared across lines.
                        tmpJrl.AjouteEnregTempJournal(ref strQryForDtg.strArg, ref szTexteLigne, ref lAgaSupr);

                        lAgaCpteurAff++;
                        // The first row always shows a message, since 1 exceeds -100000 + 11.
                        // After that a message appears every 12 rows: at 13, 25, and so on.
                        if (lAgaCpteurAff > lAgaCpteurAffPrec + 11)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Supprimer les regles ACFO/FO/CO/AC/PR ayant un montant nul " + Convert.ToString(lAgaCpteurAff));
                            lAgaCpteurAffPrec = lAgaCpteurAff;
                        }
                        rcdJrl.MoveNext();
                    }
                    else
                    {
                        bFinFichier = true;
                    }
                }
            }
            rcdJrl.Close();
        }

        //Supprimer les regles COAC/FO/AC/PR/ACFO montant ou pourcentage null
        public void LancerSupprimerReglesFOCOACPRMontantNul(StruArg strArgArg)
        {
            // Entry point for the deletion: builds the argument set from strArgArg, shows the
            // status line, and runs the deletion inside its own open and close of BaseGI.
            StruRemplirTmi strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmi.Initialize();

            strRemplirTmi.RensStruFiltrePrcp01(strArgArg);

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            SupprimerReglesFOCOACPRMontantNul(ref strRemplirTmi.strArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);
        }

        //Supprimer les regles avec no enreg catégorie inconnu dans CategorieFamille
        public void LancerSupprimerReglesWithCategorieInconnue(ref StruArg strArgArg)
        {
            // Deletes, in a single statement on its own connection, every rule whose regNoEnregCaf
            // is not a cafNoEnreg in CategorieFamille. A rule with a null regNoEnregCaf is kept,
            // because NOT IN on a null value is never true. RechercheReglesMisWithCatInconnue
            // lists both kinds, since either gives a null category code after its left join.
            // Unlike the other entry points, this one uses the caller's StruArg directly.
            string szSqlRequest;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            szSqlRequest = "Delete From Regles";
            szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "Regles.regNoEnregCaf Not In ";
            szSqlRequest = szSqlRequest + "(Select cafNoEnreg From CategorieFamille)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlRequest, strArgArg.strTbaSql,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }

        private void CorrigerDossiersSansNomOuRaisonSociale(ref StruArg strArgArg)
        {
            // Goes through the dossiers returned by Tgi34.RenvQryDossiersSansNomOuRaisonSociale.
            // For each dossier with a code, it copies the code into an empty name and into an
            // empty raison sociale, updates the row in place through rcdDos, and adds one journal
            // line per change to the emptied journal temp table. Rows without a code are only
            // counted.
            bool bFinFichier;
            long lDureeMoyenneEtCompteurAff, lAgaCompteur;
            int lAgaCpteurRejet = 0;
            Recordset rcdDos = new Recordset();
            string szCodeDossier, szNoDosNomDossier, szNoDosRaisonSociale;
            StruQryForDtg strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);

            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(strArgArg);

            lAgaCpteurRejet = 0;
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strQryForDtg.strArg);

            ClassesDAO.Tgi34.RenvQryDossiersSansNomOuRaisonSociale(ref strQryForDtg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDos, strQryForDtg.szRenvQrySelect(), strQryForDtg.strArg);
            if (rcdDos.RecordCount > 0)
            {
                rcdDos.MoveFirst();
                bFinFichier = false;
                lDureeMoyenneEtCompteurAff = -100000;
                lAgaCompteur = 0;
                while (bFinFichier == false)
                {
                    if (!(rcdDos.EOF))
                    {
                        // Values are trimmed after szNullVide, so a name made only of spaces has
                        // length 0 and is replaced. For example, a dossier with code "D1" and name
                        // "   " ends up with the name "D1".
                        szCodeDossier = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide
                            (ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosCodeDossier")));
                        szNoDosNomDossier = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide
                            (ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosNomDossier")));
                        szNoDosRaisonSociale = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide
                            (ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosRaisonSociale")));
                        // A dossier with an empty code is left unchanged, since there is nothing
                        // to copy.
                        if (Strings.Len(szCodeDossier) > 0)
                        {
                            if (Strings.Len(szNoDosNomDossier) == 0)
                            {
                                //Ajoute l'enregsitrement à la table temporaire TprTmpJrl
                                string szTextLigne = "Modification du nom du dossier. ";
                                // The old value is read before the copy below, so the journal line
                                // shows the name as it was.
                                szTextLigne = szTextLigne + "Ancien nom : " + ClassesDAO.Library
                                    .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosNomDossier"), false);
                                szTextLigne = szTextLigne + " ; nouveau nom : " + ClassesDAO.Library
                                    .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosCodeDossier"), false);
                                szTextLigne = szTextLigne + " ; code dossier : " + ClassesDAO.Library
                                    .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosCodeDossier"), false);
                                TempJournal01 tmpJrl = new TempJournal01(ArgumentsDAO, ClassesDAO);
                                tmpJrl.AjouteEnregTempJournal(ref strQryForDtg.strArg, ref szTextLigne, ref lAgaCpteurRejet);

                                // The copy and Update happen per field, so a dossier missing both
                                // values is updated twice in a row.
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdDos, "dosNomDossier", rcdDos, "dosCodeDossier");
                                rcdDos.Update();
                            }

                            if (Strings.Len(szNoDosRaisonSociale) == 0)
                            {
                                //Ajoute l'enregsitrement à la table temporaire TprTmpJrl
                                string szTextLigne = "Modification de la raison sociale du dossier. ";
                                szTextLigne = szTextLigne + "Ancienne raison sociale : " + ClassesDAO.Library
                                    .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosRaisonSociale"), false);
                                szTextLigne = szTextLigne + " ; nouvelle raison sociale : " + ClassesDAO.Library
                                    .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosCodeDossier"), false);
                                szTextLigne = szTextLigne + " ; code dossier : " + ClassesDAO.Library
                                    .szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDos, "dosCodeDossier"), false);
                                TempJournal01 tmpJrl = new TempJournal01(ArgumentsDAO, ClassesDAO);
                                tmpJrl.AjouteEnregTempJournal(ref strQryForDtg.strArg, ref szTextLigne, ref lAgaCpteurRejet);

                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdDos, "dosRaisonSociale", rcdDos, "dosCodeDossier");
                                rcdDos.Update();
                            }
                        }

                        lAgaCompteur++;
                        // With >= and the low start, the first message shows at 1, and the next
                        // when the count reaches the last shown value plus 25, for example at 26.
                        if (lAgaCompteur >= lDureeMoyenneEtCompteurAff + 25)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Renseigner nom dossier " +
                            Convert.ToString(lAgaCompteur));
                            lDureeMoyenneEtCompteurAff = lAgaCompteur;
                        }
                        rcdDos.MoveNext();
                    }
                    else
                    {
                        bFinFichier = true;
                    }
                }
            }
            rcdDos.Close();
        }

        //Corrige dossier sans nom ni raison sociale
        public void LancerCorrigerDossiersSansNomOuRaisonSociale(ref StruArg strArgArg)
        {
            // Entry point for the dossier repair: shows the status line, opens BaseGI from the
            // caller's StruArg, runs the repair and closes the connection.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Corriger dossiers sans nom");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes
                .EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            CorrigerDossiersSansNomOuRaisonSociale(ref strArgArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }

        public bool bCategorieRegleFacturationPourcentage(string szCodeCatArg)
        {
            // True only for CO, RC and RF, the three codes in the percentage branch of the
            // zero-amount search; every other value gives false.
            bool bCategorieRegleFacturationPourcentage;

            switch (ClassesDAO.CopyLibrary.szNullVide(szCodeCatArg))
            {
                case "CO":
                    //Commission
                    bCategorieRegleFacturationPourcentage = true;
                    break;
                case "RC":
                    //Remise commerciale
                    bCategorieRegleFacturationPourcentage = true;
                    break;
                case "RF":
                    //Remise financière
                    bCategorieRegleFacturationPourcentage = true;
                    break;
                default:
                    bCategorieRegleFacturationPourcentage = false;
                    break;
            }
            return bCategorieRegleFacturationPourcentage;
        }

        //Recherche le libellé de la section analytique pour StruCatRegleMisLfa
        private void RechLibelleSectionAnalytiqueForStruCatRegleMisLfa
            (ref StruCatRegleMisLfa strCatRegleMisLfaArg)
        {
            // Looks up the section label using the entity code, taken as a dossier code, and the
            // section code already settled in szCodeSectionAnalytiqueRetour. The label is copied
            // from tblSea whatever the lookup returns.
            TableDossiers tblDos = new TableDossiers();
            TableSectionsAnalytiques tblSea = new TableSectionsAnalytiques();

            tblDos.vszDosCodeDossier = strCatRegleMisLfaArg.szCodeEntite;
            tblSea.vszSeaCodeSection = strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour;

            ClassesDAO.RechEnregTables.bRechEnregTableSectionsAnalytiques(strCatRegleMisLfaArg.strArg, tblSea, tblDos);

            strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = tblSea.vszSeaLibelleSection;
        }

        //After change catégorie de regle Mis Lfa
        //Rechercher le compte et la section analytique attaché à la catégorie dans les tables
        public void ApresChgtCategorieRegleMisLfa(ref StruCatRegleMisLfa strCatRegleMisLfaArg)
        {
            // Works out the account, analytic section, section label, order number and category
            // label to return after a rule's category is entered or changed. It starts from the
            // entered values, opens BaseGI, and reads the new category in CategorieFamille. Each
            // value is then taken from the tables only when the category changed or the entered
            // value is empty or null. The connection is closed before the PR case, which clears
            // the account and section whatever the lookups found.
            TableGroupeCompte tblGrc = new TableGroupeCompte();
            TableGroupes tblGrp = new TableGroupes();
            TableGroupeAutre tblGra = new TableGroupeAutre();
            TableDossiers tblDos = new TableDossiers();
            TableDossierCompte tblDce = new TableDossierCompte();
            TableDossierOrdreRegle tblDor = new TableDossierOrdreRegle();
            TableSectionsAnalytiques tblSea = new TableSectionsAnalytiques();
            bool bChgtCategor;

            //Mettre les valeurs saisies en retour pour le compte et la section analytique
            strCatRegleMisLfaArg.szCodeCompteRetour = strCatRegleMisLfaArg.szCodeCompteSaisi;
            strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi;
            strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi;
            strCatRegleMisLfaArg.vlNumeroOrdreRetour = strCatRegleMisLfaArg.vlNumeroOrdreSaisi;
            strCatRegleMisLfaArg.szLibelleCategorieRetour = strCatRegleMisLfaArg.szLibelleCategorieSaisi;

            //Tester si changement de catégorie
            if (ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCatRegleNew) !=
                ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCatReglePcdt)) bChgtCategor = true;
            else bChgtCategor = false;

            // The connection is open for the lookups below and closed before the PR rule is
            // applied.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCatRegleMisLfaArg.strArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            //Lire categorie famille pour catégorie nouvelle
            strCatRegleMisLfaArg.strCaf.vszCafCodeCategorie = strCatRegleMisLfaArg.szCatRegleNew;
            // The category record is read even when the category is unchanged, because its record
            // number keys the GroupeCompte, DossierCompte and DossierOrdreRegle lookups.
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strCatRegleMisLfaArg.strArg, strCatRegleMisLfaArg.strCaf);

            // The category label is replaced by the one from CategorieFamille when none was
            // entered or the category changed.
            if (ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szLibelleCategorieSaisi) == "" || bChgtCategor == true)
            {
                strCatRegleMisLfaArg.szLibelleCategorieRetour = strCatRegleMisLfaArg.strCaf.vszCafLibelleCategorie;
            }

            //Lire enreg table dossiers
            tblDos.vszDosCodeDossier = strCatRegleMisLfaArg.szCodeEntite;
            // The entity code is looked up as a dossier, and its record number keys the
            // DossierCompte and DossierOrdreRegle lookups.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strCatRegleMisLfaArg.strArg, tblDos);

            // Any of three cases runs the account lookup: the category changed, the account is
            // empty, or the section is empty. A match then overwrites both values. So with an
            // unchanged category, an entered account and an empty section, the entered account is
            // replaced by the group's account.
            if (bChgtCategor == true || ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeCompteSaisi) == "" ||
                ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi) == "")
            {
                //Rechercher le n° d'enreg de la table groupes
                tblGrp.vszGrpCodeGroupe = strCatRegleMisLfaArg.szCodeGroupe;
                ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strCatRegleMisLfaArg.strArg, tblGrp, tblGra, tblDos);

                //Rechercher le compte et la section de GroupeCompte
                tblGrc.vlGrcNoEnregCaf = strCatRegleMisLfaArg.strCaf.vlCafNoEnreg;
                tblGrc.vlGrcNoEnregGrp = tblGrp.vlGrpNoEnreg;
                // GroupeCompte is keyed by the category and group record numbers. When a match is
                // found, its account and section replace the returned ones, even if they are
                // empty.
                if (ClassesDAO.RechEnregTables.bRechEnregTableGroupeCompte(strCatRegleMisLfaArg.strArg, tblGrc) == true)
                {
                    strCatRegleMisLfaArg.szCodeCompteRetour = tblGrc.vszGrcCompte;
                    strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = tblGrc.vszGrcCodeSectionAnalytique;
                }

                //Si compte null, lire table dossier compte
                if (ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeCompteRetour) == "")
                {
                    // DossierCompte, keyed by dossier and category, supplies both values only when
                    // no account is set after the GroupeCompte step. Its values are taken whatever
                    // the lookup returns.
                    tblDce.vlDceNoEnregDos = tblDos.vlDosNoEnreg;
                    tblDce.vlDceNoEnregCaf = strCatRegleMisLfaArg.strCaf.vlCafNoEnreg;
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierCompte(strCatRegleMisLfaArg.strArg, tblDce);
                    strCatRegleMisLfaArg.szCodeCompteRetour = tblDce.vszDceCompte;
                    strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = tblDce.vszDceCodeSectionAnalytique;
                }
                
                //Rechercher libellé de la section analytique
                RechLibelleSectionAnalytiqueForStruCatRegleMisLfa(ref strCatRegleMisLfaArg);
            }

            // The order number is read from DossierOrdreRegle when the category changed or no
            // number was entered.
            if (bChgtCategor == true || ClassesDAO.CopyLibrary.bTesteIsNull(strCatRegleMisLfaArg.vlNumeroOrdreRetour))
            {
                //Lire numéro d'ordre
                tblDor.vlDoeNoEnregDos = tblDos.vlDosNoEnreg;
                tblDor.vlDoeNoEnregCaf = strCatRegleMisLfaArg.strCaf.vlCafNoEnreg ;
                ClassesDAO.RechEnregTables.bRechEnregTableDossierOrdreRegle(strCatRegleMisLfaArg.strArg, tblDor);
                strCatRegleMisLfaArg.vlNumeroOrdreRetour = tblDor.vlDoeNumeroOrdre;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCatRegleMisLfaArg.strArg.strTbaSql);

            //Si catégorie nouvelle égal pourcentage, ne pas mettre le compte et la secion analytique
            if (strCatRegleMisLfaArg.szCatRegleNew == "PR")
            {
                // PR is compared without szNullVide. For PR, the account and section are cleared
                // after all the lookups, so an entered account is dropped too.
                strCatRegleMisLfaArg.szCodeCompteRetour = "";
                strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = "";
                strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = "";
            }
        }

        //Rechercher les regles Mis BULIFO OC Frais sans code catégorie de famille
        private void RechercheReglesMisWithCatInconnue(ref StruArg strArgArg)
        {
            // Lists rules whose category code is null or is not one of sixteen listed codes. The
            // null case covers rules whose regNoEnregCaf matches no CategorieFamille row, as well
            // as rules with a null regNoEnregCaf. The rows go into the cleared rule temp table for
            // this application code with progress shown, and then get their labels from
            // Missions04.
            string szSqlRequest;
            StruReglesDouble strReglesDouble = new StruReglesDouble(ArgumentsDAO, ClassesDAO);

            strReglesDouble.Initialize();
            strReglesDouble.SetCodeAppliEleFactAndStruArg(ref strArgArg);

            szSqlRequest = "Select Missions.*, ";
            szSqlRequest = szSqlRequest + "Regles.regNoEnreg,";
            szSqlRequest = szSqlRequest + "Regles.regRegroupement,";
            szSqlRequest = szSqlRequest + "Regles.regRang,";
            szSqlRequest = szSqlRequest + "Regles.regMois,";
            szSqlRequest = szSqlRequest + "Caf01.cafCodeCategorie, Caf01.cafNoEnreg, Prd01.prdCodeProduit, ";
            szSqlRequest = szSqlRequest + "Regles.regCodeStatistique,";
            szSqlRequest = szSqlRequest + "Regles.regNumeroOrdre,";
            szSqlRequest = szSqlRequest + "Regles.regLibelle,";
            szSqlRequest = szSqlRequest + "Regles.regPourcentage,";
            szSqlRequest = szSqlRequest + "Regles.regMontant,";
            szSqlRequest = szSqlRequest + "Regles.regCompte,";
            szSqlRequest = szSqlRequest + "Regles.regCodeCommentaire ";
            szSqlRequest = szSqlRequest + "FROM Regles ";
            szSqlRequest = szSqlRequest + "LEFT JOIN viewMissions03 As Missions ON (Regles.regNoEnregMis = Missions.misNoEnreg) ";
            szSqlRequest = szSqlRequest + "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Missions.miaNoEnregPrdModeValorisation) ";
            szSqlRequest = szSqlRequest + "LEFT JOIN CategorieFamille As Caf01 ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szSqlRequest = szSqlRequest + Strings.Space(1) + "Where" + Strings.Space(1);
            szSqlRequest = szSqlRequest + "(Caf01.cafCodeCategorie Not In ";
            szSqlRequest = szSqlRequest + "('BU', 'LI', 'CO', 'FO', 'AC', 'FM', 'TP', ";
            szSqlRequest = szSqlRequest + "'PR', 'RA', 'FD', 'RAFO', 'ACFO', 'AN', 'RC', 'RF', 'FAE') ";
            // The Is Null branch is needed because NOT IN on a null code is never true; without
            // it, rules with no category record would be missed.
            szSqlRequest = szSqlRequest + "Or Caf01.cafCodeCategorie Is Null)";

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche table regles");

            //Suppression contenu table temporaire
            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strReglesDouble.strArg, strReglesDouble.vszCodeApplicationForTrm);

            // Same hand-off as the zero-amount search: the query goes in the struct, the counter
            // is reset, the destination is opened, the category field is emptied, and then
            // AjouteEnregTempTprMisRegles is called.
            strReglesDouble.szQryRechMisRegles = szSqlRequest;

            strReglesDouble.lNoEnregTrm = 0;
            strReglesDouble.bAffCpteur = true;
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strReglesDouble.strRcdDestTrm, strReglesDouble.strArg);
            strReglesDouble.szCategorieFrm = "";
            ClassesDAO.Missions02.AjouteEnregTempTprMisRegles(ref strReglesDouble);

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strReglesDouble.strRcdDestTrm, strReglesDouble.strArg);

            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strReglesDouble.strArg, strReglesDouble.vszCodeApplicationForTrm, true);
        }

        //Rechercher les regles Mis BULIFO OC Frais sans code catégorie de famille
        public void LancerRechercheReglesMisWithCatInconnue(StruArg strArgArg)
        {
            // Entry point for the unknown-category search: builds the argument set from strArgArg,
            // shows the status line, and runs the search inside its own open and close of BaseGI.
            StruRemplirTmi strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmi.Initialize();

            strRemplirTmi.RensStruFiltrePrcp01(strArgArg);

            //Vider le contenu de la table TprMisRegles
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3, ConstantsTypes
                .EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes,
                EnumEndPrgException.No);

            RechercheReglesMisWithCatInconnue(ref strRemplirTmi.strArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);
        }

        #endregion
    }
}
