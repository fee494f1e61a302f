using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Holds only the two shared objects passed in and helpers built from them. Most methods work
    /// on structures passed by ref, so callers see every field a method fills or changes.
    /// </summary>
    public class Missions05
    {
        /// <summary>
        /// Shared argument object. The Lancer methods read its strFiltrePrcp01 filter and window
        /// helpers, and it is handed to most helpers and forms created here.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to the shared libraries (Library, CopyLibrary, LibraryBdd, RechEnregTables and
        /// others). Methods here use them for SQL value formatting, null handling, record lookups,
        /// logging and connection handling.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// ReecritAjoutEnreg01 performs the writes for missions, MissionLibelle, MissionAutre,
        /// rules, valorisations and planned activities used by the create, update and renewal
        /// paths.
        /// </summary>
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Stores the two shared objects and builds the database helpers from them, so the helpers
        /// and this class work on the same argument and library instances.
        /// </summary>
        public Missions05
        (
            BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO
        )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Fills the valorisation-mode product link of a MissionAutre structure. It looks up the
        /// product records through bRechEnregTableProduitsModeValorisationCollaborateur into fresh
        /// local structures, then copies the product number and GUID into strMiaArg. The lookup's
        /// bool result is not read; the copy happens in every case.
        /// </summary>
        public void RensStruTableMissionAutreWithModeValorisationCollaborateur
        (
            ref BillingDAO.ConstantsTypes.StruArg strArgArg,
            ref BillingDAO.Tables.TableMissionAutre strMiaArg
        )
        {
            // Three new local structures receive the lookup; only strPrd is read afterwards.
            BillingDAO.Tables.TableProduits strPrd = new Tables.TableProduits();
            BillingDAO.Tables.TableProduitTer strPrt = new Tables.TableProduitTer();
            BillingDAO.Tables.TableProduitAutre strPra = new Tables.TableProduitAutre();

            ClassesDAO.RechEnregTables.bRechEnregTableProduitsModeValorisationCollaborateur
            (
                strArgArg,
                strPrd,
                strPrt,
                strPra
            );

            strMiaArg.vlMiaNoEnregPrdModeValorisation = strPrd.vlPrdNoEnreg;
            strMiaArg.vszMiaRefGuidPrdModeValorisation = strPrd.vszPrdGuid;

        }

        /// <summary>
        /// Rejects creating a mission that duplicates one in the same dossier and millesime. A row
        /// in viewMissions02 with the same dossier code and millesime code, and with either the
        /// same mission code or the same label, counts as a duplicate. Returns true with an empty
        /// message when there is none, and false with a French message naming the code and label
        /// otherwise. Only bTesterDatasAndAddOneMissionCreer calls it, after the field checks pass.
        /// </summary>
        private bool bTesteMissionExisteCreerReconduire
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg,
            ref string szMessArg
        )

        {
            // The result starts true and the message empty, so callers get an empty szMessArg
            // whenever no duplicate is found.
            bool functionReturnValue = false;
            ADODB.Recordset rcdMis = new ADODB.RecordsetClass();
            functionReturnValue = true;
            szMessArg = "";
            string szSQL = "SELECT viewMissions02.misNoEnreg FROM viewMissions02 ";
            szSQL = szSQL + " WHERE misCodeDossier = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier, false);
            // The parentheses around the code/label pair keep the Or inside the dossier and
            // millesime conditions. Example: a stored mission with the same code but a different
            // label still matches.
            szSQL = szSQL + " And (micCodeMission = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission, false);
            szSQL = szSQL + " Or micLibelleMission = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission, false);
            szSQL = szSQL + ") And misCodeMillesime = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime, false);
            // The query runs on the connection described by the strArg carried inside
            // strRecondMissionArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMis, szSQL, strRecondMissionArg.strArg);
            // Any matching row fails the check. The message names both code and label because the
            // query does not tell which of the two collided.
            if (rcdMis.RecordCount > 0)
            {
                functionReturnValue = false;
                szMessArg = "Pour ce dossier, une mission ayant le code " + strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission + "" + Environment.NewLine;
                szMessArg = szMessArg + "ou le libellé " + strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission;
                szMessArg = szMessArg + " existe déjà.";
            }
            // The recordset is closed on both outcomes before returning.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMis);
            return functionReturnValue;
        }

        /// <summary>
        /// Checks that no other mission of the same dossier already has the BU or LI flag set over
        /// an overlapping period. szCodeCatBULIArg selects the flag column: "BU" for misAvecBU,
        /// "LI" for misAvecLI. The query keeps rows of the dossier that differ from the current
        /// mission in entity, group, dossier, code, label or millesime, that overlap its dates, and
        /// whose flag equals the integer form of true. On a hit it returns false and builds a
        /// multi-line message from the first row.
        /// </summary>
        private bool bTesterBULIMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg,
            string szCodeCatBULIArg,
            ref string szMessArg
        )
        {
            bool functionReturnValue = false;
            ADODB.Recordset rcdMis = new ADODB.RecordsetClass();
            string szSQL = default;
            BillingDAO.Tables.TableDossiers strDosEntiteLoc = new Tables.TableDossiers();

            // The result starts true and the message empty; only a returned row changes either.
            functionReturnValue = true;
            szMessArg = "";

            szSQL = "Select grpCodeEntite, grpCodeGroupe, misCodeDossier, micCodeMission, misCodeMillesime, ";
            szSQL = szSQL + " micLibelleMission, misDateDebut, misDateFin ";
            szSQL = szSQL + " From viewMissions02 Where misCodeDossier = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier, false);
            // This Or group excludes the mission itself: a row is kept when at least one
            // identifying column differs from the values being saved. As a result, a mission being
            // updated never conflicts with its own stored row.
            szSQL = szSQL + Strings.Space(1) + "And" + Strings.Space(1) + "(";
            szSQL = szSQL + " grpCodeEntite <> ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier, false);
            szSQL = szSQL + " Or grpCodeGroupe <> ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strGrp.vszGrpCodeGroupe, false);
            szSQL = szSQL + " Or misCodeDossier <> ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier, false);
            szSQL = szSQL + " Or micCodeMission <> ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission, false);
            szSQL = szSQL + " Or micLibelleMission <> ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission, false);
            szSQL = szSQL + " Or misCodeMillesime <> ";
            szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime, false);
            // Four alternatives test overlap between a stored period [misDateDebut, misDateFin]
            // and the new one [D1, D2]: the stored period covers the new one, starts inside it,
            // ends inside it, or lies inside it. Example: new period 2024-01-01 to 2024-12-31 and
            // stored period 2023-07-01 to 2024-06-30 match the third clause, because 2024-06-30
            // lies between D1 and D2.
            szSQL = szSQL + ")" + Strings.Space(1) + "And" + Strings.Space(1) + "(";
            szSQL = szSQL + " (misDateDebut <= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut, false);
            szSQL = szSQL + " And misDateFin >= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateFin, false);
            szSQL = szSQL + ")" + Strings.Space(1) + "Or" + Strings.Space(1);
            szSQL = szSQL + " (misDateDebut <= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateFin, false);
            szSQL = szSQL + " And misDateDebut >= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut, false);
            szSQL = szSQL + ")" + Strings.Space(1) + "Or" + Strings.Space(1);
            szSQL = szSQL + " (misDateFin >= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut, false);
            szSQL = szSQL + " And misDateFin <= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateFin, false);
            szSQL = szSQL + ")" + Strings.Space(1) + "Or" + Strings.Space(1);
            szSQL = szSQL + " (misDateDebut >= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut, false);
            szSQL = szSQL + " And misDateFin <= ";
            szSQL = szSQL + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strTablesMission.strMis.vMisDateFin, false);
            szSQL = szSQL + "))" + Strings.Space(1) + "And" + Strings.Space(1);
            // Callers in this class pass only "BU" or "LI". Each value selects the flag column
            // that is compared with true just below.
            switch (szCodeCatBULIArg ?? "")
            {
                case "BU":
                    {
                        szSQL = szSQL + "misAvecBU = ";
                        break;
                    }
                case "LI":
                    {
                        szSQL = szSQL + "misAvecLI = ";
                        break;
                    }
            }
            // iRenvIntegerWithBoolean(true) turns true into the integer stored in the flag
            // columns, so only missions with the category enabled are kept.
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMis, szSQL, strRecondMissionArg.strArg);
            // Any row count above zero fails the check, but only the current (first) row is used
            // in the message.
            if (rcdMis.RecordCount > 0)
            {
                functionReturnValue = false;
                szMessArg = "Pour ce dossier, au moins une autre mission peut prendre en compte" + Environment.NewLine;
                strDosEntiteLoc.vszDosCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMis, "grpCodeEntite");
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode
                (
                    strRecondMissionArg.strArg,
                    strDosEntiteLoc
                );
                // Same category switch as in the query, now choosing which kind of data the
                // message says the conflicting mission already takes into account.
                switch (szCodeCatBULIArg ?? "")
                {
                    case "BU":
                        {
                            szMessArg = szMessArg + "les lignes de saisie comptable";
                            break;
                        }
                    case "LI":
                        {
                            szMessArg = szMessArg + "les bulletins de paie";
                            break;
                        }
                }
                szMessArg = szMessArg + " sur la même période (tout ou partie de la période)" + Environment.NewLine;
                szMessArg = szMessArg + "Mission concernée : " + Environment.NewLine;
                // Entity and group come from the mission being saved. Code, label, millesime and
                // period below are read from the first conflicting row of the recordset.
                szMessArg = szMessArg + " + Entité : " + ClassesDAO.Library.szRenvChaineWith2Chaines(strRecondMissionArg.strTablesMission.strDosEntite.vszDosNomDossier, strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier) + "" + Environment.NewLine;
                szMessArg = szMessArg + " + Groupe : " + ClassesDAO.Library.szRenvChaineWith2Chaines(strRecondMissionArg.strTablesMission.strGrp.vszGrpLibelle, strRecondMissionArg.strTablesMission.strGrp.vszGrpCodeGroupe) + "" + Environment.NewLine;
                szMessArg = szMessArg + " + Code mission : " + ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMis, "micCodeMission") + "" + Environment.NewLine;
                szMessArg = szMessArg + " + Libellé mission : " + ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMis, "micLibelleMission") + "" + Environment.NewLine;
                szMessArg = szMessArg + " + Millésime : " + ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMis, "misCodeMillesime") + "" + Environment.NewLine;
                szMessArg = szMessArg + " + Période du ";
                // Dates read through vDateNullValueDbADODB are formatted by
                // szRenvoieDatePourExportCoala for display.
                szMessArg = szMessArg + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdMis, "misDateDebut"));
                szMessArg = szMessArg + " au ";
                szMessArg = szMessArg + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdMis, "misDateFin"));
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMis);
            return functionReturnValue;
        }

        /// <summary>
        /// Runs the field checks shared by creation and update in a fixed order. The order is:
        /// entity, group and dossier codes; mission label, code and millesime; budget management
        /// type; bank information; the four dates; the two date orders; the millesime format; then
        /// the BU and LI overlap queries. Each check runs only while functionReturnValue is still
        /// true. So szMessArg holds the message of the first failing rule, or stays empty when all
        /// checks pass.
        /// </summary>
        private bool bTesterDatasBeforeAddOrUpdateMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg,
            ref string szMessArg
        )

        {
            bool functionReturnValue = false;
            functionReturnValue = true;
            szMessArg = "";

            if (functionReturnValue)
            {
                // The entity is held in a dossier structure, so its code is the vszDosCodeDossier
                // of strDosEntite, not of strDosDossier.
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Erreur. L'entité est inconnue.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strGrp.vszGrpCodeGroupe) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Erreur. Le groupe de facturation est inconnu.";
                }
            }

            if (functionReturnValue)
            {
                // Entity, group and dossier are checked before the mission fields, so a missing
                // context is reported ahead of a missing label or code.
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Erreur. Le dossier est inconnu.";
                }
            }

            if (functionReturnValue)
            {
                // The label is tested before the code, so when both are blank the label message is
                // the one returned.
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Le libellé de la mission n'est pas renseigné.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Le code de la mission n'est pas renseigné.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Le millésime de la mission n'est pas renseigné.";
                }
            }

            // These two text checks apply to creation and update alike; both fields must be filled
            // before either path can write.
            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Le type de gestion du budget de la mission n'est pas renseigné.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMia.vszMiaInformationsBancaires) == "")
                {
                    functionReturnValue = false;
                    szMessArg = "Les informations bancaires de la mission ne sont pas renseignées.";
                }
            }

            // Presence of each date is tested with bTesteIsNull before any comparison, so
            // iCompDate below never receives a missing mission or budget date.
            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut))
                {
                    functionReturnValue = false;
                    szMessArg = "La date début de la mission n'est pas renseignée.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMis.vMisDateFin))
                {
                    functionReturnValue = false;
                    szMessArg = "La date fin de la mission n'est pas renseignée.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget))
                {
                    functionReturnValue = false;
                    szMessArg = "La date début du budget n'est pas renseignée.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget))
                {
                    functionReturnValue = false;
                    szMessArg = "La date fin du budget n'est pas renseignée.";
                }
            }

            if (functionReturnValue)
            {
                // A negative result from iCompDate(start, end) is treated as an inverted range and
                // rejected. The budget range follows the same rule next.
                if (ClassesDAO.CopyLibrary.iCompDate(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut, strRecondMissionArg.strTablesMission.strMis.vMisDateFin) < 0)
                {
                    functionReturnValue = false;
                    szMessArg = "La date début de la mission doit être inférieure à la date fin de mission.";
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.iCompDate(strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget, strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget) < 0)
                {
                    functionReturnValue = false;
                    szMessArg = "La date début du budget doit être inférieure à la date fin de budget.";
                }
            }

            if (functionReturnValue)
            {
                // bTesteMilNumYYYY must accept the millesime here. The renewal path later converts
                // the same kind of field with Convert.ToInt32.
                if (!ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime)))
                {
                    functionReturnValue = false;
                    szMessArg = "Le format du millésime est incorrect.";
                }
            }

            if (functionReturnValue)
            {
                // The overlap queries run last because they hit the database. Each runs only for a
                // category enabled on the mission, and LI is checked only if BU passed.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strTablesMission.strMis.viMisAvecBU))
                {
                    functionReturnValue = bTesterBULIMission(ref strRecondMissionArg, "BU", ref szMessArg);
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strTablesMission.strMis.viMisAvecLI))
                {
                    functionReturnValue = bTesterBULIMission(ref strRecondMissionArg, "LI", ref szMessArg);
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Runs procGITestAjoutOneEnregInMissionAutre with the mission number, links strMiaArg to
        /// the mission by number and GUID, then updates the row through
        /// bUpdateEnregTableMissionAutreWithMiaNoEnregMis and returns that result. The mission
        /// number must already be set in strMisArg, because both the procedure and the link use it.
        /// </summary>
        public bool bAddAndUpdateEnregInMissionAutre
        (
            ref BillingDAO.ConstantsTypes.StruArg strArgArg,
            ref Tables.TableMissions strMisArg,
            ref Tables.TableMissionAutre strMiaArg
        )

        {
            bool functionReturnValue = false;
            // The mission number is the only procedure parameter, so szRenvNbreSQLInteger is
            // called with false.
            string szSQL = "EXECUTE procGITestAjoutOneEnregInMissionAutre " + ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.vlMisNoEnreg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strArgArg.strTbaSql);
            // Both the number and the GUID are copied, so the update, named after vlMiaNoEnregMis,
            // works on the row of this mission.
            strMiaArg.vlMiaNoEnregMis = strMisArg.vlMisNoEnreg;
            strMiaArg.vszMiaRefGuidMis = strMisArg.vszMisGuid;
            functionReturnValue = ReecritAjoutEnreg01.bUpdateEnregTableMissionAutreWithMiaNoEnregMis
            (
                ref strArgArg,
                ref strMiaArg
            );
            return functionReturnValue;
        }

        public void AddEnregInAdressesWithStruRecondMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrNomVoie)) > 0
                || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse2)) > 0
                || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse3)) > 0
                || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrCodePostal)) > 0
                || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrVille)) > 0)
            {
                UpdateAddEnregInAdresseAndLinkToMission(ref strRecondMissionArg);
            }
        }

        /// <summary>
        /// Update counterpart of the add path. When the same five fields are all blank,
        /// SupprEnregInAdresseAndUnlinkToMission removes the mission's address; when any of them is
        /// filled, UpdateAddEnregInAdresseAndLinkToMission sends it.
        /// </summary>
        public void UpdateEnregInAdressesWithStruRecondMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrNomVoie)) == 0
                && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse2)) == 0
                && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse3)) == 0
                && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrCodePostal)) == 0
                && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strAdr.vszAdrVille)) == 0)
            {
                SupprEnregInAdresseAndUnlinkToMission(ref strRecondMissionArg);
            }
            else
            {
                UpdateAddEnregInAdresseAndLinkToMission(ref strRecondMissionArg);
            }

        }

        /// <summary>
        /// Update path for an existing mission. It validates through
        /// bTesterDatasBeforeAddOrUpdateMission and shows the first error in a dialog; otherwise it
        /// rewrites the Missions row. If that rewrite succeeds, it runs
        /// procGITestAjoutOneEnregInMissionLibelle, relinks and updates the MissionLibelle row,
        /// then the MissionAutre row. The return value reflects only validation and the Missions
        /// rewrite; the results of the two later updates are not read.
        /// </summary>
        public bool bTesterDatasAndUpdateOneMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )
        {
            // szMess receives the validation message, and a line saying the update is impossible
            // is appended before the dialog.
            bool functionReturnValue = false;
            string szMess = "";
            functionReturnValue = bTesterDatasBeforeAddOrUpdateMission(ref strRecondMissionArg, ref szMess);
            if (!functionReturnValue)
            {
                szMess = szMess + Environment.NewLine + "Mise à jour de la mission impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            else
            {
                functionReturnValue = ReecritAjoutEnreg01.bUpdateEnregTableMissions(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strTablesMission.strMis);
                // A false result from bUpdateEnregTableMissions is reported to the user as the
                // mission no longer existing in the database.
                if (!functionReturnValue)
                {
                    szMess = "Mise à jour de la mission impossible." + Environment.NewLine;
                    szMess = szMess + "Elle n'existe plus en base de données.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                }

                if (functionReturnValue)
                {
                    // The mission number comes from the rewritten strMis, so the libelle and
                    // MissionAutre writes target the same mission.
                    string szSQL = "EXECUTE procGITestAjoutOneEnregInMissionLibelle " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strRecondMissionArg.strArg.strTbaSql);
                    strRecondMissionArg.strTablesMission.strMil.vlMilNoEnregMis = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                    strRecondMissionArg.strTablesMission.strMil.vszMilRefGuidMis = strRecondMissionArg.strTablesMission.strMis.vszMisGuid;
                    ReecritAjoutEnreg01.bUpdateEnregTableMissionLibelleWithMilNoEnregMis
                    (
                        ref strRecondMissionArg.strArg,
                        ref strRecondMissionArg.strTablesMission.strMil
                    );
                    // MissionAutre is written last, after the libelle row, and its bool result is
                    // discarded.
                    bAddAndUpdateEnregInMissionAutre
                    (
                        ref strRecondMissionArg.strArg,
                        ref strRecondMissionArg.strTablesMission.strMis,
                        ref strRecondMissionArg.strTablesMission.strMia
                    );
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Creation path. It runs the shared field checks, then the duplicate check of
        /// bTesteMissionExisteCreerReconduire, and shows one dialog with the first failure. On
        /// success it inserts the mission through bAddRechEnregInTableMissions, then links the
        /// MissionLibelle structure to the new mission number and GUID and updates it. When
        /// strModifyMission asks for a model, procGIAppliquerModeleSurMission runs afterwards with
        /// the new mission number.
        /// </summary>
        public bool bTesterDatasAndAddOneMissionCreer
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )
        {
            bool functionReturnValue;
            string szMess = "";
            functionReturnValue = bTesterDatasBeforeAddOrUpdateMission(ref strRecondMissionArg, ref szMess);
            // The duplicate query runs only when the field checks pass, so szMess never holds more
            // than one failure.
            if (functionReturnValue)
            {
                functionReturnValue = bTesteMissionExisteCreerReconduire(ref strRecondMissionArg, ref szMess);
            }
            if (!functionReturnValue)
            {
                szMess = szMess + Environment.NewLine + "Création de la mission impossible.";
                // Validation and duplicate failures share this one dialog; an insert failure below
                // shows its own.
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            else
            {
                if (!ReecritAjoutEnreg01.bAddRechEnregInTableMissions
                (
                    ref strRecondMissionArg.strArg,
                    ref strRecondMissionArg.strTablesMission.strMis,
                    ref strRecondMissionArg.strTablesMission.strMia,
                    ref strRecondMissionArg.strTablesMission.strGrp,
                    ref strRecondMissionArg.strTablesMission.strMic,
                    ref strRecondMissionArg.strTablesMission.strMim,
                    ref strRecondMissionArg.strTablesMission.strDosEntite,
                    ref strRecondMissionArg.strTablesMission.strDosDossier
                    ))
                {
                    functionReturnValue = false;
                    szMess = "Erreur. La mission n'a pas pu être créée.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    // vlMisNoEnreg and vszMisGuid are read after bAddRechEnregInTableMissions,
                    // which receives strMis by ref; the libelle row is linked with those values.
                    strRecondMissionArg.strTablesMission.strMil.vlMilNoEnregMis = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                    strRecondMissionArg.strTablesMission.strMil.vszMilRefGuidMis = strRecondMissionArg.strTablesMission.strMis.vszMisGuid;
                    ReecritAjoutEnreg01.bUpdateEnregTableMissionLibelleWithMilNoEnregMis
                    (
                        ref strRecondMissionArg.strArg,
                        ref strRecondMissionArg.strTablesMission.strMil
                    );
                }
            }

            // The model is applied only after a successful insert, because the procedure receives
            // the new mission number.
            if (functionReturnValue)
            {
                // bAvecChoixModeleMissionFrm is read from strModifyMission, which the caller
                // fills, not from the main filter.
                if (strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm)
                {
                    string szSQL = "EXECUTE procGIAppliquerModeleSurMission ";
                    // Parameters are passed in this order: user id, the fixed mode "MOL_VERS_MBG",
                    // mission number, model code, then seven 0/1 flags from strModifyMission. Each
                    // call with true is followed directly by the next item, with no separator
                    // written here, and only the last call uses false. That flag therefore marks
                    // whether another parameter follows.
                    szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL("MOL_VERS_MBG", true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg, true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strModifyMission.szCodeModeleFrm, true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyMission.bAjoutMissAvecAttributsFacturationModele), true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyMission.bAjoutMissAvecAttributsBudgetModele), true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesBudgetModele), true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyMission.bAjoutMissAvecPlanFacturationModele), true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesPrevuesLettMissModele), true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesPrevuesFacturation), true);
                    szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyMission.bAjoutMissAvecReferentielActPrevFact), false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strRecondMissionArg.strArg.strTbaSql);
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Builds or reuses the prefix placed at the start of renewal error messages. The prefix
        /// lists dossier, group, mission, millesime and mission dates, each added only when present
        /// and followed by ". ", with a newline at the end when anything was added. The result is
        /// cached in szMessErrDebut. It is rebuilt when the cache is empty or bRefaireMessErrArg is
        /// true; otherwise the cached text is returned unchanged.
        /// </summary>
        private string szRenvDebutMessageErrorRecondMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg,
            bool bRefaireMessErrArg
        )

        {
            string functionReturnValue = "";
            // Strings.Len returns 0 for a null string as well as an empty one, so a null cache is
            // rebuilt too.
            if (Strings.Len(strRecondMissionArg.szMessErrDebut) == 0 || bRefaireMessErrArg)
            {
                functionReturnValue = "";
                // szRenvChaineWith3Chaines combines name, company name and code, and the code is
                // then repeated in parentheses. Example: a dossier with code D01 yields "Dossier
                // <text> (D01). ".
                string szLibelle = ClassesDAO.Library.szRenvChaineWith3Chaines(strRecondMissionArg.strTablesMission.strDosDossier.vszDosNomDossier, strRecondMissionArg.strTablesMission.strDosDossier.vszDosRaisonSociale, strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier);
                if (Strings.Len(szLibelle) > 0)
                {
                    functionReturnValue = functionReturnValue + "Dossier " + szLibelle;
                    functionReturnValue = functionReturnValue + Strings.Space(1) + "(";
                    functionReturnValue = functionReturnValue + strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier + ")";
                    functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                }
                szLibelle = ClassesDAO.Library.szRenvChaineWith2Chaines(strRecondMissionArg.strTablesMission.strGrp.vszGrpLibelle, strRecondMissionArg.strTablesMission.strGrp.vszGrpCodeGroupe);
                if (Strings.Len(szLibelle) > 0)
                {
                    functionReturnValue = functionReturnValue + "Groupe : " + szLibelle;
                    functionReturnValue = functionReturnValue + Strings.Space(1) + "(";
                    functionReturnValue = functionReturnValue + strRecondMissionArg.strTablesMission.strGrp.vszGrpCodeGroupe + ")";
                    functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                }
                // The mission part passes code before label, while dossier and group pass their
                // descriptive text first.
                szLibelle = ClassesDAO.Library.szRenvChaineWith2Chaines(strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission, strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission);
                if (Strings.Len(szLibelle) > 0)
                {
                    functionReturnValue = functionReturnValue + "Mission : " + szLibelle;
                    functionReturnValue = functionReturnValue + Strings.Space(1) + "(";
                    functionReturnValue = functionReturnValue + strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission + ")";
                    functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                }
                // The millesime goes through szNullVide before the length test and the dates
                // through bTesteIsNull, so a missing value adds nothing to the prefix.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime)) > 0)
                {
                    functionReturnValue = functionReturnValue + "Millésime " + strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime;
                    functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut))
                {
                    functionReturnValue = functionReturnValue + "Date début mission " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut);
                    functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMis.vMisDateFin))
                {
                    functionReturnValue = functionReturnValue + "Date fin mission " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strTablesMission.strMis.vMisDateFin);
                    functionReturnValue = functionReturnValue + "." + Strings.Space(1);
                }
                // The newline is appended only to a non-empty prefix, so callers can concatenate
                // it with their own error text in either case.
                if (Strings.Len(functionReturnValue) > 0)
                {
                    functionReturnValue += Environment.NewLine;
                }
                strRecondMissionArg.szMessErrDebut = functionReturnValue;
            }
            else
            {
                functionReturnValue = strRecondMissionArg.szMessErrDebut;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Returns the closing sentence of a renewal error message, chosen by
        /// iTraitCreerRecondMiss. Mode 1 says the mission cannot be renewed and mode 2 that the
        /// previous millesime cannot be created. Mode 3 says the budget cannot be renewed, and
        /// bMsgSupplArg adds a request to run the process again. Any other value yields an empty
        /// string.
        /// </summary>
        public string szRenvFinMessageErrorRecondMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg,
            bool bMsgSupplArg
        )

        {
            string functionReturnValue = "";
            switch (strRecondMissionArg.strRecPriberelMiss.iTraitCreerRecondMiss)
            {
                case 1:
                    {
                        functionReturnValue = "La mission ne peut être reconduite.";
                        break;
                    }
                case 2:
                    {
                        functionReturnValue = "Le millésime précédent ne peut être créé.";
                        break;
                    }
                case 3:
                    {
                        functionReturnValue = "Le budget ne peut être reconduit.";
                        if (bMsgSupplArg)
                        {
                            functionReturnValue += " "+ "Relancer le traitement." ;
                        }
                        break;
                    }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Computes the dates of the mission to create from those of the source mission. Missing
        /// mission dates are first set to 1 January to 31 December of lNoMillCourant, and missing
        /// budget dates copy the mission dates, so the shift always starts from complete ranges.
        /// Mode 1 moves forward, mode 2 moves backward, and mode 3 leaves the dates unchanged.
        /// </summary>
        private void ModifierDatesDebutFinOneMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            // If either mission date is missing, both are replaced, so a half-filled range never
            // reaches the shift.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMis.vMisDateDebut) ||
                ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMis.vMisDateFin))
            {
                strRecondMissionArg.strTablesMission.strMis.vMisDateDebut = DateAndTime.DateSerial(strRecondMissionArg.lNoMillCourant, 1, 1);
                strRecondMissionArg.strTablesMission.strMis.vMisDateFin = DateAndTime.DateSerial(strRecondMissionArg.lNoMillCourant, 12, 31);
            }
            // Budget dates fall back to the mission dates, which are complete by now. Example:
            // with lNoMillCourant 2023 and no dates at all, both ranges become 2023-01-01 to
            // 2023-12-31.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget) ||
                ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget))
            {
                strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateDebut;
                strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateFin;
            }
            // Modes 1 and 2 shift the mission range and the budget range independently, each from
            // its own bounds.
            switch (strRecondMissionArg.strRecPriberelMiss.iTraitCreerRecondMiss)
            {
                case 1:
                    {
                        // In Microsoft.VisualBasic DateAdd, the interval "y" counts days of the
                        // year, so this adds one day: the new period starts the day after the old
                        // one ends. Example: old end 2023-12-31 gives a new start of 2024-01-01.
                        strRecondMissionArg.strTablesMission.strMis.vMisDateDebut = DateAndTime.DateAdd("y", 1d, strRecondMissionArg.strTablesMission.strMis.vMisDateFin);
                        strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = DateAndTime.DateAdd("y", 1d, strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget);
                        // Must follow the start assignment, because the end is derived from the
                        // start just written. The end is 340 days after it, passed through
                        // vRechDateFinMois. Example: start 2024-01-01 plus 340 days is 2024-12-06
                        // before vRechDateFinMois.
                        strRecondMissionArg.strTablesMission.strMis.vMisDateFin = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateAdd("y", 340d, strRecondMissionArg.strTablesMission.strMis.vMisDateDebut));
                        strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateAdd("y", 340d, strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget));
                        break;
                    }
                case 2:
                    {
                        // Backward mirror: the new end is one day before the old start, and the
                        // new start is 340 days before that end, passed through vRechDateDebMois.
                        // Example: old start 2024-01-01 gives an end of 2023-12-31, and 340 days
                        // earlier is 2023-01-25 before vRechDateDebMois.
                        strRecondMissionArg.strTablesMission.strMis.vMisDateFin = DateAndTime.DateAdd("y", -1d, strRecondMissionArg.strTablesMission.strMis.vMisDateDebut);
                        strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = DateAndTime.DateAdd("y", -1d, strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget);
                        strRecondMissionArg.strTablesMission.strMis.vMisDateDebut = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateAdd("y", -340d, strRecondMissionArg.strTablesMission.strMis.vMisDateFin));
                        strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateAdd("y", -340d, strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget));
                        break;
                    }
                case 3:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Shifts the date of the rule held in strReg for the mission being created. Mode 1 applies
        /// vRechDateFinMois, adds 360 days (interval "y" counts days) and applies vRechDateFinMois
        /// again. Mode 2 builds day 1 of the same month one year earlier and applies
        /// vRechDateFinMois. Mode 3 leaves the date unchanged.
        /// </summary>
        private void RecondPlanFactOneMissionOneRegleModifierDateRegle
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            switch (strRecondMissionArg.strRecPriberelMiss.iTraitCreerRecondMiss)
            {
                case 1:
                    {
                        // Example for mode 1: if vRechDateFinMois returns 2024-01-31, adding 360
                        // days gives 2025-01-25 before the second vRechDateFinMois call.
                        strRecondMissionArg.strReg.vRegMois = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateAdd("y", 360d, ClassesDAO.CopyLibrary.vRechDateFinMois(strRecondMissionArg.strReg.vRegMois)));
                        break;
                    }
                case 2:
                    {
                        // Example for mode 2: if lAnneeDate returns 2024 and lMoisDate returns 3,
                        // the date built is DateSerial(2023, 3, 1), that is 2023-03-01, before
                        // vRechDateFinMois.
                        strRecondMissionArg.strReg.vRegMois = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial((ClassesDAO.CopyLibrary.lAnneeDate(strRecondMissionArg.strReg.vRegMois) - 1), ClassesDAO.CopyLibrary.lMoisDate(strRecondMissionArg.strReg.vRegMois), 1));
                        break;
                    }
                case 3:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs procGIRensFieldRangTableReglesOneMis for the source mission and then the new one,
        /// skipping either when its number read through lNullZero is zero. The plain rule copy
        /// calls it once all rules are inserted, so each mission's rules are processed in their
        /// final set.
        /// </summary>
        public void RecondPlanFactReclasserPlanFacturationOldAndNewMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.vlNoEnregMisOld) != 0)
            {
                string szSQL = "EXECUTE procGIRensFieldRangTableReglesOneMis " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strRecondMissionArg.strArg.strTbaSql);
            }
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.vlNoEnregMisNew) != 0)
            {
                string szSQL = "EXECUTE procGIRensFieldRangTableReglesOneMis " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisNew, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strRecondMissionArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Copies the billing rules of the source mission (vlNoEnregMisOld) to the new one. Rules
        /// with a dated month and a non-zero regNoEnregCaf are copied, provided they are not
        /// flagged non-reconductible. Each copy is reattached to the new mission number, has its
        /// date shifted by RecondPlanFactOneMissionOneRegleModifierDateRegle and its GUID cleared,
        /// then is inserted. The rules of both missions then go through
        /// RecondPlanFactReclasserPlanFacturationOldAndNewMission.
        /// </summary>
        private void ReconduirePlanFacturationOneMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            ADODB.Recordset rcdReg = new ADODB.RecordsetClass();
            string szSQL = "Select * From Regles Where regNoEnregMis = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
            // IsNull(..., 0) makes a missing flag count as reconductible, so rows whose flag is
            // null are copied too.
            szSQL = szSQL + " And IsNull(regRegleNonReconductible, 0) = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdReg, szSQL, strRecondMissionArg.strArg);
            if (rcdReg.RecordCount > 0)
            {
                rcdReg.MoveFirst();
                var blnFin = false;
                // The recordset is walked with an explicit flag that is set on EOF. strReg is
                // reused and overwritten by each row.
                while (!(blnFin))
                {
                    if (!rcdReg.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableRegles
                        (
                            rcdReg,
                            strRecondMissionArg.strReg
                        );
                        // Rules without a date or without regNoEnregCaf are left behind;
                        // LancerReconduirePlanFacturationOneMissionAvecPlanFact applies the same
                        // filter.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strReg.vRegMois) && ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strReg.vlRegNoEnregCaf) != 0)
                        {
                            // The new mission number comes from strMis, which holds the inserted
                            // mission at this point.
                            strRecondMissionArg.strReg.vlRegNoEnregMis = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;

                            RecondPlanFactOneMissionOneRegleModifierDateRegle
                            (
                                ref strRecondMissionArg
                            );
                            // The GUID is cleared so AddEnregInTableRegles does not receive the
                            // source rule's GUID. Valorisations and planned activities instead get
                            // a fresh GUID from szCreateGUID.
                            strRecondMissionArg.strReg.vszRegGuid = null;
                            ReecritAjoutEnreg01.AddEnregInTableRegles(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strReg);
                        }
                        rcdReg.MoveNext();
                    }
                    else
                    {
                        blnFin = true;
                    }
                }
            }
            rcdReg.Close();

            // Reordering runs after all copies are inserted and the recordset is closed.
            RecondPlanFactReclasserPlanFacturationOldAndNewMission
            (
                 ref strRecondMissionArg
            );
        }

        /// <summary>
        /// Copies every Valorisations row of the source mission to the new one, with no filter.
        /// Each row is loaded into strVao, pointed to the new mission number and GUID, given a new
        /// GUID from szCreateGUID and inserted.
        /// </summary>
        private void ReconduireValorisationsOneMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            ADODB.Recordset rcdVao = new ADODB.RecordsetClass();

            string szSQL = "Select * From Valorisations Where vaoNoEnregMis = ";
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdVao, szSQL, strRecondMissionArg.strArg);
            if (rcdVao.RecordCount > 0)
            {
                rcdVao.MoveFirst();
                var blnFin = false;
                while (!(blnFin))
                {
                    if (!rcdVao.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableValorisations
                        (
                            rcdVao,
                            strRecondMissionArg.strVao
                        );
                        strRecondMissionArg.strVao.vlVaoNoEnregMis = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                        strRecondMissionArg.strVao.vszVaoRefGuidMis = strRecondMissionArg.strTablesMission.strMis.vszMisGuid;
                        // Each copy gets its own new GUID, so no copied valorisation keeps the
                        // source row's GUID.
                        strRecondMissionArg.strVao.vszVaoGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
                        ReecritAjoutEnreg01.AddEnregInTableValorisations(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strVao);
                        rcdVao.MoveNext();
                    }
                    else
                    {
                        blnFin = true;
                    }
                }
            }

            rcdVao.Close();
        }

        /// <summary>
        /// Same copy pattern for MissionActPrev rows: every row of the source mission is reattached
        /// to the new mission and inserted with a fresh GUID, and no dates are shifted here.
        /// </summary>
        private void ReconduireMissionActPrevOneMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            ADODB.Recordset rcdMct = new ADODB.RecordsetClass();
            string szSQL = "Select * From MissionActPrev Where mctNoEnregMis = ";
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMct, szSQL, strRecondMissionArg.strArg);
            if (rcdMct.RecordCount > 0)
            {
                rcdMct.MoveFirst();
                var blnFin = false;
                while (!(blnFin))
                {
                    if (!rcdMct.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableMissionActPrev
                        (
                            rcdMct,
                            strRecondMissionArg.strMct
                        );
                        strRecondMissionArg.strMct.vlMctNoEnregMis = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                        strRecondMissionArg.strMct.vszMctRefGuidMis = strRecondMissionArg.strTablesMission.strMis.vszMisGuid;
                        strRecondMissionArg.strMct.vszMctGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
                        ReecritAjoutEnreg01.AddEnregInTableMissionActPrev(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strMct);
                        rcdMct.MoveNext();
                    }
                    else
                    {
                        blnFin = true;
                    }
                }
            }
            rcdMct.Close();
        }

        /// <summary>
        /// Prepares a renewal. It sets bOkCreerMission, then loads in order the source mission (by
        /// vlNoEnregMisOld), its billing group, the group's entity and the mission's dossier. Each
        /// lookup runs only while bOkCreerMission is still true. A failed lookup clears the flag
        /// and logs a message to the error table; a successful one rebuilds the message prefix from
        /// the data now loaded. Finally it checks the millesime format and computes lNoMillCourant,
        /// lNoMillPcdtSvt and szCodeMillPcdtSvt from iTraitCreerRecondMiss.
        /// </summary>
        public void TesterMissionCreerMillSuivantPrecedent
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            // bOkCreerMission starts true on every call, so an earlier failure stored in the same
            // structure does not carry over.
            strRecondMissionArg.bOkCreerMission = true;
            // The source mission number goes into strMis before the lookup, which fills strMis,
            // strMia, strMic and strMim from it.
            strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg = strRecondMissionArg.vlNoEnregMisOld;
            string szMsgErrSQL;
            if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg
            (
                strRecondMissionArg.strArg,
                strRecondMissionArg.strTablesMission.strMis,
                strRecondMissionArg.strTablesMission.strMia,
                strRecondMissionArg.strTablesMission.strMic,
                strRecondMissionArg.strTablesMission.strMim
            ))
            {
                // This first failure has no prefix yet, so its message starts with "Erreur : " and
                // names the mission according to the mode.
                strRecondMissionArg.bOkCreerMission = false;
                szMsgErrSQL = "Erreur : ";
                switch (strRecondMissionArg.strRecPriberelMiss.iTraitCreerRecondMiss)
                {
                    case 1:
                        {
                            szMsgErrSQL += "la mission à reconduire";
                            break;
                        }
                    case 2:
                        {
                            szMsgErrSQL += "la mission courante";
                            break;
                        }
                    case 3:
                        {
                            szMsgErrSQL += "la mission";
                            break;
                        }
                }
                // The closing sentence is requested with true here, which adds the rerun request
                // in mode 3; later failures pass false.
                szMsgErrSQL += " n'existe pas en base SQL. ";
                szMsgErrSQL = szMsgErrSQL + szRenvFinMessageErrorRecondMission
                (
                        ref strRecondMissionArg, true
                );
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                (
                    strRecondMissionArg.strArg,
                    strRecondMissionArg.szCodeAppliForErreur,
                    szMsgErrSQL
                );
            }
            else
            {
                // Rebuilding the prefix after each successful lookup lets a later error message
                // describe everything loaded so far.
                szRenvDebutMessageErrorRecondMission(ref strRecondMissionArg, true);
            }
            if (strRecondMissionArg.bOkCreerMission)
            {
                // The group number comes from the loaded mission row, so this lookup depends on
                // the previous one.
                strRecondMissionArg.strTablesMission.strGrp.vlGrpNoEnreg = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnregGrp;

                if (!ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg
                (
                    strRecondMissionArg.strArg,
                    strRecondMissionArg.strTablesMission.strGrp,
                    strRecondMissionArg.strTablesMission.strGra
                ))
                {
                    strRecondMissionArg.bOkCreerMission = false;
                    szMsgErrSQL = strRecondMissionArg.szMessErrDebut;
                    szMsgErrSQL += "Erreur : le groupe de facturation de la mission n'existe pas en base SQL. ";
                    szMsgErrSQL += szRenvFinMessageErrorRecondMission
                    (
                        ref strRecondMissionArg, false
                    );
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                    (
                        strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur,
                        szMsgErrSQL
                    );
                }
                else
                {
                    szRenvDebutMessageErrorRecondMission(ref strRecondMissionArg, true);
                }
            }
            if (strRecondMissionArg.bOkCreerMission)
            {
                // The entity is found through the group's vlGrpNoEnregDos, not through the
                // mission, and is loaded into strDosEntite.
                strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg = strRecondMissionArg.strTablesMission.strGrp.vlGrpNoEnregDos;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg
                (
                    strRecondMissionArg.strArg,
                    strRecondMissionArg.strTablesMission.strDosEntite
                ))
                {
                    strRecondMissionArg.bOkCreerMission = false;
                    szMsgErrSQL = strRecondMissionArg.szMessErrDebut;
                    szMsgErrSQL += "Erreur : l'entité de la mission n'existe pas en base SQL. ";
                    szMsgErrSQL += szRenvFinMessageErrorRecondMission
                    (
                        ref strRecondMissionArg, false
                    );
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                    (
                        strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur,
                        szMsgErrSQL
                    );
                }
                else
                {
                    szRenvDebutMessageErrorRecondMission(ref strRecondMissionArg, true);
                }
            }

            if (strRecondMissionArg.bOkCreerMission)
            {
                // The dossier is found from the mission's own vlMisNoEnregDos and is loaded into
                // strDosDossier, separately from the entity.
                strRecondMissionArg.strTablesMission.strDosDossier.vlDosNoEnreg = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnregDos;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg
                (
                    strRecondMissionArg.strArg,
                    strRecondMissionArg.strTablesMission.strDosDossier
                ))
                {
                    strRecondMissionArg.bOkCreerMission = false;
                    szMsgErrSQL = strRecondMissionArg.szMessErrDebut;
                    szMsgErrSQL += "Erreur : le dossier de la mission n'existe pas en base SQL. ";
                    szMsgErrSQL += szRenvFinMessageErrorRecondMission
                    (
                        ref strRecondMissionArg, false
                    );
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                    (
                        strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur,
                        szMsgErrSQL
                    );
                }
                else
                {
                    szRenvDebutMessageErrorRecondMission(ref strRecondMissionArg, true);
                }
            }

            if (strRecondMissionArg.bOkCreerMission)
            {
                // bMissionExiste is set once all four lookups have succeeded, before the millesime
                // format check.
                strRecondMissionArg.bMissionExiste = true;
                if (!ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime)))
                {
                    strRecondMissionArg.bOkCreerMission = false;
                    szMsgErrSQL = strRecondMissionArg.szMessErrDebut;
                    szMsgErrSQL += "Le millésime n'a pas un format correct. ";
                    szMsgErrSQL += szRenvFinMessageErrorRecondMission
                    (
                        ref strRecondMissionArg, false
                    );
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                    (
                        strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur,
                        szMsgErrSQL
                    );
                }
            }
            if (strRecondMissionArg.bOkCreerMission)
            {
                // Convert.ToInt32 is reached only after bTesteMilNumYYYY accepted the value.
                // Example: millesime "2024" gives lNoMillCourant 2024 and a target of 2025 in
                // modes 1 and 3, or 2023 in mode 2.
                strRecondMissionArg.lNoMillCourant = Convert.ToInt32(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime);
                switch (strRecondMissionArg.strRecPriberelMiss.iTraitCreerRecondMiss)
                {
                    case 1:
                        {
                            strRecondMissionArg.lNoMillPcdtSvt = strRecondMissionArg.lNoMillCourant + 1;
                            break;
                        }
                    case 2:
                        {
                            strRecondMissionArg.lNoMillPcdtSvt = strRecondMissionArg.lNoMillCourant - 1;
                            break;
                        }
                    case 3:
                        {
                            strRecondMissionArg.lNoMillPcdtSvt = strRecondMissionArg.lNoMillCourant + 1;
                            break;
                        }
                }
                // szCodeMillPcdtSvt is the code later written into vszMimCodeMillesime, both for
                // the existence search and for the insert.
                strRecondMissionArg.szCodeMillPcdtSvt = Convert.ToString(strRecondMissionArg.lNoMillPcdtSvt);
            }
        }

        /// <summary>
        /// Loads a mission and its related records into strTablesMissionArg from a mission number.
        /// The mission lookup fills strMis, strMia, strMic and strMim, and the group is read from
        /// vlMisNoEnregGrp. The entity comes from the group's vlGrpNoEnregDos and the dossier from
        /// the mission's vlMisNoEnregDos. Lookup results are not read; the calls run in this order
        /// because each one takes its key from the one before.
        /// </summary>
        public void LoadStruTablesMissionWithStruArg
        (
            ref BillingDAO.ConstantsTypes.StruArg strArgArg,
            ref Tables.StruTablesMission strTablesMissionArg,
            int? vlNoEnregMisArg
        )

        {
            strTablesMissionArg.strMis.vlMisNoEnreg = vlNoEnregMisArg;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strArgArg, strTablesMissionArg.strMis, strTablesMissionArg.strMia, strTablesMissionArg.strMic, strTablesMissionArg.strMim);

            strTablesMissionArg.strGrp.vlGrpNoEnreg = strTablesMissionArg.strMis.vlMisNoEnregGrp;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strArgArg, strTablesMissionArg.strGrp, strTablesMissionArg.strGra);

            ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions(strArgArg, ref strTablesMissionArg, strTablesMissionArg.strGrp.vlGrpNoEnregDos);
            ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(strArgArg, ref strTablesMissionArg, strTablesMissionArg.strMis.vlMisNoEnregDos);
        }

        /// <summary>
        /// Carries the lettre de mission activities over to the newly created mission. It builds
        /// and initialises a budget structure and a mission-management structure, copies the
        /// renewal arguments, mode and valorisation date, and sets the currency settings. It then
        /// loads the new mission (vlNoEnregMisNew) into the management structure and calls
        /// bReprendreActivitesLettreMissionPcdte with both trailing flags false; that result is not
        /// read.
        /// </summary>
        private void ReconduireActivitesLettreMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {

            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetLoc = new ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestMissDossPriberelLoc = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);

            strMissionBudgetLoc.Initialize();
            strGestMissDossPriberelLoc.Initialize();

            strMissionBudgetLoc.strArg = strRecondMissionArg.strArg;
            strMissionBudgetLoc.strRecPriberelMiss = strRecondMissionArg.strRecPriberelMiss;
            strMissionBudgetLoc.vDateForValorisation = strRecondMissionArg.strRecPriberelMiss.vDateForValorisation;
            strMissionBudgetLoc.SetCodePaysAndDecimalesForMonnaie();
            // vlNoEnregMisNew is set only after a successful insert, and CreerMillSuivantPrecedent
            // calls this method only while bOkCreerMission is still true.
            LoadStruTablesMissionWithStruArg
            (
                ref strRecondMissionArg.strArg,
                ref strGestMissDossPriberelLoc.strTablesMission,
                strRecondMissionArg.vlNoEnregMisNew
            );
            ClassesDAO.LettMiss06.bReprendreActivitesLettreMissionPcdte
            (
                ref strMissionBudgetLoc.strArg,
                ref strMissionBudgetLoc,
                ref strGestMissDossPriberelLoc,
                false,
                false
            );
        }

        /// <summary>
        /// Creates the mission for the next or previous millesime from the source mission, skipping
        /// each step once bOkCreerMission is false. The steps are: prepare and validate through
        /// TesterMissionCreerMillSuivantPrecedent; reject a target millesime that already has a
        /// mission with the same code and label; reload the source mission; shift dates and reset
        /// status flags; insert and record vlNoEnregMisNew; copy the MissionLibelle row. Then, if
        /// bReconduirePlanFacturation is set, it copies rules and valorisations, and finally
        /// planned activities and lettre de mission activities.
        /// </summary>
        private void CreerMillSuivantPrecedent
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            // Every later block tests bOkCreerMission, so the first failure stops all following
            // steps, and each failure logs exactly one message.
            TesterMissionCreerMillSuivantPrecedent(ref strRecondMissionArg);
            string szMsgErrSQL;

            if (strRecondMissionArg.bOkCreerMission)
            {
                // The target millesime is set before bRechEnregTableMissionsWithCodeAndLibelle, so
                // a hit is reported as the mission to create already existing.
                strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime = strRecondMissionArg.szCodeMillPcdtSvt;
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle
                (
                    strRecondMissionArg.strArg,
                    strRecondMissionArg.strTablesMission.strMis,
                    strRecondMissionArg.strTablesMission.strMia,
                    strRecondMissionArg.strTablesMission.strGrp,
                    strRecondMissionArg.strTablesMission.strMic,
                    strRecondMissionArg.strTablesMission.strMim,
                    strRecondMissionArg.strTablesMission.strDosEntite,
                    strRecondMissionArg.strTablesMission.strDosDossier
                ))
                {
                    strRecondMissionArg.bOkCreerMission = false;
                    szMsgErrSQL = strRecondMissionArg.szMessErrDebut;
                    szMsgErrSQL += "Erreur : la mission a creer existe déjà en base SQL. ";
                    szMsgErrSQL = szMsgErrSQL + szRenvFinMessageErrorRecondMission
                    (
                            ref strRecondMissionArg,
                            false
                    );
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                    (
                        strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur,
                        szMsgErrSQL
                    );
                }
            }

            if (strRecondMissionArg.bOkCreerMission)
            {
                // The existence search receives the mission structures by value of their
                // references, so the source mission is reloaded by vlNoEnregMisOld before it is
                // copied.
                strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg = strRecondMissionArg.vlNoEnregMisOld;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg
                (
                    strRecondMissionArg.strArg,
                    strRecondMissionArg.strTablesMission.strMis,
                    strRecondMissionArg.strTablesMission.strMia,
                    strRecondMissionArg.strTablesMission.strMic,
                    strRecondMissionArg.strTablesMission.strMim
                ))
                {
                    strRecondMissionArg.bOkCreerMission = false;
                    szMsgErrSQL = strRecondMissionArg.szMessErrDebut;
                    szMsgErrSQL += "Erreur : la mission courante n'existe pas en base SQL. ";
                    szMsgErrSQL += szRenvFinMessageErrorRecondMission
                    (
                            ref strRecondMissionArg,
                            false
                    );
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                    (
                        strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur,
                        szMsgErrSQL
                    );
                }
            }

            if (strRecondMissionArg.bOkCreerMission)
            {
                // Dates are shifted first, then the target millesime code is set again. The
                // transferred, locked and closed flags, the lettre de mission flag and the
                // activation date are cleared on the copy.
                ModifierDatesDebutFinOneMission(ref strRecondMissionArg);
                strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime = strRecondMissionArg.szCodeMillPcdtSvt;
                strRecondMissionArg.strTablesMission.strMis.viMisTransferee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strRecondMissionArg.strTablesMission.strMis.viMisVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strRecondMissionArg.strTablesMission.strMis.viMisCloture = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strRecondMissionArg.strTablesMission.strMia.viMiaLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strRecondMissionArg.strTablesMission.strMia.vMiaRefFacActDateActivation = null;
                // The next steps read vlMisNoEnreg and vszMisGuid from strMis after this insert,
                // which receives all seven structures by ref.
                if (!ReecritAjoutEnreg01.bAddRechEnregInTableMissions
                (
                    ref strRecondMissionArg.strArg,
                    ref strRecondMissionArg.strTablesMission.strMis,
                    ref strRecondMissionArg.strTablesMission.strMia,
                    ref strRecondMissionArg.strTablesMission.strGrp,
                    ref strRecondMissionArg.strTablesMission.strMic,
                    ref strRecondMissionArg.strTablesMission.strMim,
                    ref strRecondMissionArg.strTablesMission.strDosEntite,
                    ref strRecondMissionArg.strTablesMission.strDosDossier
                ))
                {
                    // An insert failure is logged and bOkCreerMission is cleared, so the
                    // following steps are skipped.
                    strRecondMissionArg.bOkCreerMission = false;
                    szMsgErrSQL = strRecondMissionArg.szMessErrDebut;
                    szMsgErrSQL += "Erreur SQL : la mission n'a pas pu être créée. ";
                    szMsgErrSQL += szRenvFinMessageErrorRecondMission
                    (
                        ref strRecondMissionArg,
                        false
                    );
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet
                    (
                        strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur,
                        szMsgErrSQL
                    );
                }
                else
                {
                    // vlMisNoEnreg now identifies the inserted mission; the copy steps read it
                    // from strMis, and the lettre de mission step reads it from vlNoEnregMisNew.
                    strRecondMissionArg.vlNoEnregMisNew = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                }
            }
            if (strRecondMissionArg.bOkCreerMission)
            {
                // The libelle row is read from the source mission, then written with the new
                // mission's number and GUID, so the new mission receives the same libelle content.
                strRecondMissionArg.strTablesMission.strMil.vlMilNoEnregMis = strRecondMissionArg.vlNoEnregMisOld;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionLibelleWithNoEnregMis
                (
                    strRecondMissionArg.strArg,
                    strRecondMissionArg.strTablesMission.strMil
                );
                strRecondMissionArg.strTablesMission.strMil.vlMilNoEnregMis = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                strRecondMissionArg.strTablesMission.strMil.vszMilRefGuidMis = strRecondMissionArg.strTablesMission.strMis.vszMisGuid;
                ReecritAjoutEnreg01.bUpdateEnregTableMissionLibelleWithMilNoEnregMis
                (
                    ref strRecondMissionArg.strArg,
                    ref strRecondMissionArg.strTablesMission.strMil
                );
            }

            // Rules and valorisations are copied only when bReconduirePlanFacturation is set; both
            // Lancer entry points in this class set it to true.
            if (strRecondMissionArg.bOkCreerMission && strRecondMissionArg.bReconduirePlanFacturation)
            {
                ReconduirePlanFacturationOneMission(ref strRecondMissionArg);
                ReconduireValorisationsOneMission(ref strRecondMissionArg);
            }
            // Planned activities and lettre de mission activities are copied whatever the value of
            // bReconduirePlanFacturation.
            if (strRecondMissionArg.bOkCreerMission)
            {
                ReconduireMissionActPrevOneMission(ref strRecondMissionArg);
                ReconduireActivitesLettreMission(ref strRecondMissionArg);
            }
        }

        /// <summary>
        /// Opens the mission creation form. When the main filter asks for a model choice, the model
        /// dialog is shown first, and an empty chosen code cancels creation. Otherwise the creation
        /// form receives the chosen model code, the dossier, billing group, entity and option flags
        /// from the main filter, and the period end date from strArgArg.
        /// </summary>
        public void LancerCreerOneMission(BillingDAO.ConstantsTypes.StruArg strArgArg) 
        {
            // GetStruFiltrePrcp01 is called again for each value read below, each time passing
            // ArgumentsDAO.strFiltrePrcp01 by ref.
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            BillingDAO.Forms.FrmChoixModeleMission01 fctChoixMod = new Forms.FrmChoixModeleMission01(ArgumentsDAO, ClassesDAO);
            BillingDAO.Forms.FrmAjoutMission01 fctAjMIss = new Forms.FrmAjoutMission01(ArgumentsDAO, ClassesDAO);


            bool AfictAjoutMiss = true;

            if (AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strCreerMissionXml.bAvecChoixModeleMissionFrm)
            {
                fctChoixMod.ShowDialog();
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(fctChoixMod.gszCodeModeleResFrm)) == 0) AfictAjoutMiss = false;
            }

            if (AfictAjoutMiss)
            {
                // fctChoixMod exists even when its dialog was not shown, so gszCodeModeleResFrm is
                // read from it in both cases.
                fctAjMIss.gszCodeModele = fctChoixMod.gszCodeModeleResFrm;
                fctAjMIss.gvszCodeDossier = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.vszCodeDossier;
                fctAjMIss.gszCodeGroupeFacturation = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.vszCodeGroupeFacturation;
                fctAjMIss.gszCodeEntite = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDatasEntete.vszCodeEntite1Frm;
                fctAjMIss.gbAvecChoixModeleMission = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strCreerMissionXml.bAvecChoixModeleMissionFrm;
                fctAjMIss.gbDialogMessWithTypeGlobal = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strCreerMissionXml.bDialogMessWithTypeGlobalFrm;
                fctAjMIss.gbMisProductionFacturation = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strCreerMissionXml.bMisProductionFacturationFrm;
                fctAjMIss.gbMisLettreDeMission = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strCreerMissionXml.bMisLettreDeMissionFrm;
                // The period end date is computed from strArgArg.strArgConst; this is the only use
                // of the method's argument.
                fctAjMIss.gvDateCurrentMonthVpdFrm = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strArgArg.strArgConst);
                fctAjMIss.ShowDialog();
            }

        }

        /// <summary>
        /// Entry point for a renewal from a StruArg. It builds a StruRecondMission for mode
        /// iTraitCreerRecondMissArg, taking the source mission from the main filter's
        /// vlNoEnregMissionFrm. It opens the database, clears the error table for
        /// szCodeAppliForErreur, runs CreerMillSuivantPrecedent, closes the connection and writes
        /// bOkCreerMission to the result file.
        /// </summary>
        public void LancerCreerMillSuivantPrecedentWithStruArg
        (
            BillingDAO.ConstantsTypes.StruArg strArgArg,
            int iTraitCreerRecondMissArg
        )

        {
            BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();
            strRecondMission.strArg = strArgArg;
            // RensStruFiltrePrcp01 runs before strFiltrePrcp01 is read for the source mission
            // number below.
            strRecondMission.RensStruFiltrePrcp01(ref strRecondMission.strArg);
            // The mode decides date direction, millesime offset and message wording in every later
            // step.
            strRecondMission.strRecPriberelMiss.iTraitCreerRecondMiss = iTraitCreerRecondMissArg;
            strRecondMission.bReconduirePlanFacturation = true;
            strRecondMission.vlNoEnregMisOld = strRecondMission.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;
            strRecondMission.strRecPriberelMiss.vDateForValorisation = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strRecondMission.strArg.strArgConst);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO
            (
                strRecondMission.strArg,
                3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI
            );
            // The error table is cleared for this application code before the run, so only this
            // renewal's messages remain in it.
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strRecondMission.strArg, strRecondMission.szCodeAppliForErreur);
            CreerMillSuivantPrecedent(ref strRecondMission);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMission.strArg.strTbaSql);

            // Only the final bOkCreerMission value is written to the result file; the details stay
            // in the error table.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest
            (
                strRecondMission.strArg,
                strRecondMission.bOkCreerMission
            );
        }

        /// <summary>
        /// Renewal entry point working from a budget structure. It copies strArg, the main filter
        /// and the valorisation date from strMissionBudgetArg, and takes the source mission from
        /// strGestionMissDossPriberelArg. It runs the renewal through
        /// LancerCreerMillSuivantWithStruRecondMission and reports success in bMillPcdtSvtCree.
        /// After closing the connection, it transfers the logged messages to the journal and shows
        /// the report.
        /// </summary>
        public void LancerCreerMillSuivantPrecedentWithStruMissionBudget
        (
            ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
            int iTraitCreerRecondMissArg
        )

        {

            BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

            strRecondMission.Initialize();

            strRecondMission.strArg = strMissionBudgetArg.strArg;
            strRecondMission.strFiltrePrcp01 = strMissionBudgetArg.strFiltrePrcp01;
            strRecondMission.strRecPriberelMiss.iTraitCreerRecondMiss = iTraitCreerRecondMissArg;
            strRecondMission.vlNoEnregMisOld = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            strRecondMission.bReconduirePlanFacturation = true;
            strRecondMission.strRecPriberelMiss.vDateForValorisation = strMissionBudgetArg.vDateForValorisation;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO
            (
                strRecondMission.strArg,
                3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI
            );
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strRecondMission.strArg, strRecondMission.szCodeAppliForErreur);
            LancerCreerMillSuivantWithStruRecondMission
            (
                ref strRecondMission
            );
            // bMillPcdtSvtCree tells the caller whether every renewal step succeeded.
            strMissionBudgetArg.bMillPcdtSvtCree = strRecondMission.bOkCreerMission;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMission.strArg.strTbaSql);

            // Unlike the StruArg entry point, this one shows the logged messages to the user
            // instead of writing a result file.
            LibrariesBdd.TempJournal01 clsTjoLoc = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
            clsTjoLoc.TransfertErrVersTjoAndAfficheReport
            (
                strRecondMission.strArg,
                strRecondMission.szCodeAppliForErreur,
                true,
                true
            );
        }

        /// <summary>
        /// Runs CreerMillSuivantPrecedent on a caller-built structure; the caller must already have
        /// opened the database and set the mode, source mission and arguments.
        /// </summary>
        public void LancerCreerMillSuivantWithStruRecondMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )
        {
            CreerMillSuivantPrecedent(ref strRecondMissionArg);

        }

        /// <summary>
        /// Builds the query for the source mission's rules that match one rule description: the
        /// same mission (vlNoEnregMisOld) and the same regNoEnregCaf (vlNoEnregCafRec), not flagged
        /// non-reconductible, and with a matching label. When szLibelleRegleRec contains "n°", only
        /// the text up to and including "n°" is kept and matched with LIKE, so all numbered
        /// variants match. Otherwise the label must be equal.
        /// </summary>
        private string szRenvQrySelectForReglesRecondPlanFacturation
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )
        {
            string functionReturnValue = "";
            int iNoPos = 0;
            string szLibelleRegleRecherche = "";
            string szSQL = "Select * From Regles Where regNoEnregMis = ";
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
            szSQL += " And regNoEnregCaf = ";
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregCafRec, false);
            szSQL += " And IsNull(regRegleNonReconductible, 0) = ";
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            // CompareMethod.Binary makes the search for "n°" case-sensitive.
            iNoPos = Strings.InStr(strRecondMissionArg.szLibelleRegleRec, "n°", CompareMethod.Binary);
            if (iNoPos > 0)
            {
                // InStr is 1-based and returns the position of "n", so a length of iNoPos + 1
                // keeps both characters of "n°". Example: "Acompte n°3" gives iNoPos 9, the prefix
                // "Acompte n°" and the pattern "Acompte n°%".
                szLibelleRegleRecherche = Strings.Mid(strRecondMissionArg.szLibelleRegleRec, 1, iNoPos + 1) + "%";
                szSQL = szSQL + " And regLibelle like ";
                szSQL += ClassesDAO.Library.szRenvChaineSQL(szLibelleRegleRecherche, false);
            }
            else
            {
                szSQL += " And regLibelle = ";
                szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szLibelleRegleRec, false);
            }

            functionReturnValue = szSQL;
            return functionReturnValue;
        }

        /// <summary>
        /// Copies the matching rules of the source mission to the new mission with a new amount or
        /// percentage. Rows come from szRenvQrySelectForReglesRecondPlanFacturation. A row is
        /// copied only when it has a date and a non-zero regNoEnregCaf and its current value equals
        /// vlfMontantActuelRec. bPourcentageRec decides whether the percentage or the amount is
        /// compared and then replaced by vlfMontantFuturRec.
        /// </summary>
        public void LancerReconduirePlanFacturationOneMissionAvecPlanFact
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            ADODB.Recordset rcdReg = new ADODB.RecordsetClass();
            string szSQL = szRenvQrySelectForReglesRecondPlanFacturation(ref strRecondMissionArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdReg, szSQL, strRecondMissionArg.strArg);
            if (rcdReg.RecordCount > 0)
            {
                rcdReg.MoveFirst();
                var blnFin = false;
                while (!(blnFin))
                {
                    if (!rcdReg.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableRegles
                        (
                            rcdReg,
                            strRecondMissionArg.strReg
                        );
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strReg.vRegMois) && ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strReg.vlRegNoEnregCaf) != 0)
                        {
                            double dbLibRecond = ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.vlfMontantActuelRec);
                            double dbDataTable = default;
                            // bPourcentageRec selects the compared field: the percentage as
                            // stored, or the amount rounded with
                            // strDecimalisation.lNbreDecimalesForMonnaie.
                            if (strRecondMissionArg.bPourcentageRec)
                            {
                                dbDataTable = ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strReg.vlfRegPourcentage);
                            }
                            else
                            {
                                dbDataTable = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strReg.vlfRegMontant), strRecondMissionArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            }
                            // The difference is passed through lfMoneyRounded with the currency
                            // decimals and must come out as zero; a stored value and an expected
                            // value that are both zero also match.
                            if (ClassesDAO.Library.lfMoneyRounded((dbDataTable - dbLibRecond), strRecondMissionArg.strDecimalisation.lNbreDecimalesForMonnaie) == 0 || dbDataTable == 0 && dbLibRecond == 0)
                            {
                                strRecondMissionArg.strReg.vlRegNoEnregMis = strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                                RecondPlanFactOneMissionOneRegleModifierDateRegle(ref strRecondMissionArg);
                                // The copied rule keeps only one of percentage and amount, and the
                                // other is set to null. A new amount is rounded with the decimals
                                // from lRenvNbreDecimalesForMonnaie, not from strDecimalisation.
                                if (strRecondMissionArg.bPourcentageRec)
                                {
                                    strRecondMissionArg.strReg.vlfRegPourcentage = strRecondMissionArg.vlfMontantFuturRec;
                                    strRecondMissionArg.strReg.vlfRegMontant = null;
                                }
                                else
                                {
                                    strRecondMissionArg.strReg.vlfRegPourcentage = null;
                                    strRecondMissionArg.strReg.vlfRegMontant = ClassesDAO.Library.vlfMoneyRounded(strRecondMissionArg.vlfMontantFuturRec, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                }
                                // As in the plain copy, the date has been shifted and the GUID is
                                // cleared before AddEnregInTableRegles.
                                strRecondMissionArg.strReg.vszRegGuid = null;
                                ReecritAjoutEnreg01.AddEnregInTableRegles(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strReg);
                            }
                        }
                        rcdReg.MoveNext();
                    }
                    else
                    {
                        blnFin = true;
                    }
                }
            }
            rcdReg.Close();
        }

        /// <summary>
        /// Runs procGIAffecterObligationsVersLettreMission for the mission in strTablesMission. It
        /// passes the user id, the mission number, the category text, and bValeurArg converted to
        /// an integer through iRenvIntegerWithBoolean.
        /// </summary>
        public void UpdateMissionCategorieObligation
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg,
            string szCategorieArg,
            bool bValeurArg
        )

        {
            string szSQL = "EXECUTE procGIAffecterObligationsVersLettreMission ";
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(szCategorieArg, true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bValeurArg), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strRecondMissionArg.strArg.strTbaSql);
        }

        public void UpdateAddEnregInAdresseAndLinkToMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            string szSQL = "EXECUTE procGIAddOneEnregInAdressesAndLinkToMissions ";
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strAdr.vszAdrNomVoie, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse2, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse3, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strAdr.vszAdrCodePostal, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strAdr.vszAdrVille, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strAdr.vszAdrPostOfficeBox, true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strRecondMissionArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Runs procGISupprOneEnregInAdressesAndUnlinkToMissions with the mission number and a true
        /// flag as an integer; the update path calls it when every checked address field is blank.
        /// </summary>
        public void SupprEnregInAdresseAndUnlinkToMission
        (
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )

        {
            string szSQL = "EXECUTE procGISupprOneEnregInAdressesAndUnlinkToMissions ";
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg, true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strRecondMissionArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Shows the dossier picker, configured from the main filter, then stores the choice in the
        /// NumAutoUser row of the current user and the configured application code. After a
        /// validated choice, nauResultatOK is set, nauResultChaine receives the dossier code, and
        /// nauResultChaine100 receives its description cut to 100 characters.
        /// </summary>
        public void LancerChoisirOneDossier
        (
            BillingDAO.ConstantsTypes.StruArg strArgArg
        )
        {
            Forms.FrmChoixDossier01 fctDos = new Forms.FrmChoixDossier01(ArgumentsDAO, ClassesDAO);
            Tables.TableDossiers strDosLoc = new Tables.TableDossiers();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            fctDos.clsChoixDossier03VpdFrm.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = BillingDAO.ConstantsTypes.EnumDroitsPriberelFacturation.Aucun;

            // gbChoixOnDossierEntiteVpdFrm is set to true before the filter-driven options.
            fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true;
            fctDos.clsChoixDossier03VpdFrm.gviGrpDosProspProdChoixVpdFrm = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.viGrpDossierProductionProspectFrm;
            // gbChoixOnDossiersProspectsOrDevisVpdFrm is false only for filter value 1; 2, 4, any
            // other value and null (read as 0) set it to true.
            switch (AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.viGrpDossierProductionProspectFrm ?? 0)
            {
                case 1:
                    {
                        fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = false;
                        break;
                    }
                case 4:
                    {
                        fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
                        break;
                    }
                case 2:
                    {
                        fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
                        break;
                    }
                default:
                    {
                        fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
                        break;
                    }
            }
            fctDos.clsChoixDossier03VpdFrm.gviGrpDosArchiveVpdFrm = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.viGrpDosArchive;
            // The archive option follows the same rule: false only for value 1, true otherwise,
            // including null read as 0.
            switch (AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.viGrpDosArchive ?? 0)
            {
                case 1:
                    {
                        fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = false;
                        break;
                    }
                case 2:
                    {
                        fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = true;
                        break;
                    }
                default:
                    {
                        fctDos.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = true;
                        break;
                    }
            }
            fctDos.clsChoixDossier03VpdFrm.gbWithDossierNullVpdFrm = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.bChoixDossierAvecDossierIndefiniFrm;
            fctDos.ShowDialog();
            // The database opens only after the dialog closes. PrepareNumAutoUser runs whether or
            // not the choice was validated, before the result row is updated.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            LibrariesBdd.NumAutoUser01 clsNumAutoUser = new LibrariesBdd.NumAutoUser01(ArgumentsDAO, ClassesDAO);
            clsNumAutoUser.PrepareNumAutoUser(ref strArgArg, AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.szCodeApplicationForChoixDossierFrm, false);

            // gbValider is read after the dialog; a cancelled dialog leaves the NumAutoUser row as
            // PrepareNumAutoUser left it.
            if (fctDos.gbValider)
            {
                string szChaineTemp = "";
                // Without a dossier code the description stays empty, and the row is still updated
                // with the empty code.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(fctDos.gszCodeDossier)) > 0)
                {
                    strDosLoc.vszDosCodeDossier = fctDos.gszCodeDossier;
                    ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, strDosLoc);
                    szChaineTemp = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strDosLoc.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strDosLoc.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(fctDos.gszCodeDossier));
                }
                // Items passed with true are followed directly by the next column name, so that
                // flag stands for the separator between assignments; the last one before Where
                // uses false.
                string szSQL = "Update NumAutoUser Set nauResultatOK = ";
                szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szSQL = szSQL + "nauResultChaine = ";
                szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(fctDos.gszCodeDossier, true);
                szSQL = szSQL + "nauResultChaine100 = ";
                // Mid keeps at most the first 100 characters of the description.
                szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(Strings.Mid(szChaineTemp, 1, 100), false);
                szSQL = szSQL + Strings.Space(1) + "Where" + Strings.Space(1) + "nauUser = ";
                szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
                szSQL = szSQL + " And nauCodeApplication = ";
                szSQL = szSQL + ClassesDAO.Library.szRenvChaineSQL(AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreDossiers.szCodeApplicationForChoixDossierFrm, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strArgArg.strTbaSql);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }

        /// <summary>
        /// First confirmation. The message states either one mission or the count from
        /// vlNbreMissionsForSuppr, then asks for confirmation; returns the dialog's answer, with
        /// Yes as the default button.
        /// </summary>
        private bool bPremiereConfirmationSuppressionMissions
        (
            ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg
        )

        {
            bool functionReturnValue = false;
            string szChaineAffMessage = "";
            // A null count is treated as 0 by the switch and takes the plural branch.
            switch (strChgtMisArg.strMaintSql.vlNbreMissionsForSuppr ?? 0)
            {
                case 1:
                    {
                        szChaineAffMessage = szChaineAffMessage + "Une mission va être supprimée." + Environment.NewLine;
                        break;
                    }
                default:
                    {
                        szChaineAffMessage = szChaineAffMessage + Convert.ToString(strChgtMisArg.strMaintSql.vlNbreMissionsForSuppr) + " missions vont être supprimées." + Environment.NewLine;
                        break;
                    }
            }
            szChaineAffMessage = szChaineAffMessage + "Confirmez-vous la suppression ?";
            if (ClassesDAO.Library.bDialogMess(true, szChaineAffMessage, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                functionReturnValue = true;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Second confirmation, shown only when the first was accepted; deletion starts only when
        /// both return true.
        /// </summary>
        private bool bDerniereConfirmationSuppressionMissions
        (
            ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg
        )

        {
            bool functionReturnValue = false;
            if (bPremiereConfirmationSuppressionMissions(ref strChgtMisArg))
            {
                string szChaineAffMessage = "Dernier message de confirmation." + Environment.NewLine;
                szChaineAffMessage = szChaineAffMessage + "Confirmez-vous la suppression des missions" + Environment.NewLine;
                szChaineAffMessage = szChaineAffMessage + "et des données associées (Temps, factures, budgets, FM/KM/FD,...) ?";
                if (ClassesDAO.Library.bDialogMess(true, szChaineAffMessage, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    functionReturnValue = true;
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Logs the outcome of the last deletion. It builds a description of the current rcdTmi01
        /// row (dossier, entity, group, mission, millesime) and reads the result flag from
        /// NumAutoUser for szCodeAppliSupprMissions. It writes one entry to the error table in both
        /// cases, and returns false on failure, which ends the deletion loop.
        /// </summary>
        private bool bGetFlagNauResultatOKSupprMission
        (
            ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg
        )

        {
            bool functionReturnValue = false;
            string szLibeMess;
            bool bOkLoc = true;
            szLibeMess = "Mission appartenant au dossier ";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiLibelleDossier"));
            szLibeMess = szLibeMess + Strings.Space(1) + "(";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeDossier"));
            szLibeMess = szLibeMess + ")." + Strings.Space(1);
            szLibeMess = szLibeMess + "Entité : ";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiLibelleEntite"));
            szLibeMess = szLibeMess + Strings.Space(1) + "(";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeEntite"));
            szLibeMess = szLibeMess + ")." + Strings.Space(1);
            szLibeMess = szLibeMess + "Groupe de facturation : ";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeGroupe")) + "." + Strings.Space(1);
            szLibeMess = szLibeMess + "Mission ";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisLibelle"));
            szLibeMess = szLibeMess + Strings.Space(1) + "(";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeMission"));
            szLibeMess = szLibeMess + ")." + Strings.Space(1);
            szLibeMess = szLibeMess + "Millésime ";
            szLibeMess = szLibeMess + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeMillesime"));
            szLibeMess = szLibeMess + "." + Strings.Space(1) + Environment.NewLine;
            BillingDAO.LibrariesBdd.NumAutoUser01 clsNumAutoUser = new BillingDAO.LibrariesBdd.NumAutoUser01(ArgumentsDAO, ClassesDAO);
            if (!clsNumAutoUser.bGetFlagNauResultatOK(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeAppliSupprMissions, 1))
            {
                bOkLoc = false;
                szLibeMess = szLibeMess + "Erreur SQL lors de la suppression des données de cette mission." + Environment.NewLine;
                szLibeMess = szLibeMess + "Abandon de la suppression des missions.";
            }
            else
            {
                szLibeMess = szLibeMess + "Mission supprimée.";
            }
            // The entry is written for success and failure alike, so the report lists every
            // mission processed.
            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeAppliSupprMissions, szLibeMess);
            return functionReturnValue = bOkLoc;
        }

        /// <summary>
        /// Deletes one mission and its data through procGIDelDatasGrpesMissionsOneMission, then
        /// reads the outcome through bGetFlagNauResultatOKSupprMission. Parameters are the user id,
        /// the application code, the mission number, then four 0/1 flags from strMaintSql.
        /// </summary>
        private bool bSupprimerOneMissionWithAllDatas
        (
            ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg
        )

        {
            bool functionReturnValue = false;
            BillingDAO.ConstantsTypes.StruRecondMission strRecondMiss = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
            string szSQL = "EXECUTE procGIDelDatasGrpesMissionsOneMission ";
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szSQL += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.szCodeAppliSupprMissions, true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.vlNoEnregMisForSuppr, true);
            // The four flags come from strMaintSql and stay the same for every mission of one run.
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazGestionCabinet), true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazLettreMissionSimplifiee), true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazBudgetsPlannings), true);
            szSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazMissions), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL, strChgtMisArg.strArg.strTbaSql);
            // The outcome is taken from the NumAutoUser flag, not from the procedure call itself.
            functionReturnValue = bGetFlagNauResultatOKSupprMission(ref strChgtMisArg);

            return functionReturnValue;
        }

        /// <summary>
        /// Deletes all missions returned by the temporary missions query for
        /// vszCodeApplicationTmiFrm. After clearing the error table and counting the rows, it asks
        /// for two confirmations, then deletes rows one by one and stops after the first failure.
        /// An empty selection logs a message and skips deletion. A refused confirmation clears
        /// bOkDebutLoc, so no report is shown. In every other case, the logged messages are
        /// transferred to the temporary journal and shown in a report form.
        /// </summary>
        public void LancerSupprimerMissionWithAllDatasWithTmi
        (
            ref BillingDAO.ConstantsTypes.StruChgtMis strChgtMisArg
        )

        {
            bool bOkDebutLoc = true;
            bool blnFin;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeAppliSupprMissions);
            string szSQL = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions
            (
                        strChgtMisArg.strArg,
                        strChgtMisArg.strArg.strArgConst.vszCodeApplicationTmiFrm
            );
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strChgtMisArg.rcdTmi01, szSQL, strChgtMisArg.strArg);
            if (strChgtMisArg.rcdTmi01.RecordCount > 0)
            {
                // The count is stored first because the first confirmation message reads it.
                strChgtMisArg.strMaintSql.vlNbreMissionsForSuppr = strChgtMisArg.rcdTmi01.RecordCount;
                if (bDerniereConfirmationSuppressionMissions(ref strChgtMisArg))
                {
                    strChgtMisArg.rcdTmi01.MoveFirst();
                    blnFin = false;
                    while (!(blnFin))
                    {
                        if (!strChgtMisArg.rcdTmi01.EOF)
                        {
                            // The mission number is taken from the current row. rcdTmi01 must stay
                            // on that row until bGetFlagNauResultatOKSupprMission has built its
                            // message from it, which is why MoveNext comes after the call.
                            strChgtMisArg.strMaintSql.vlNoEnregMisForSuppr = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiNoEnregMis");
                            if (!bSupprimerOneMissionWithAllDatas(ref strChgtMisArg))
                            {
                                // A failed deletion ends the loop; MoveNext still runs once, but
                                // no further mission is processed.
                                blnFin = true;
                            }
                            strChgtMisArg.rcdTmi01.MoveNext();
                        }
                        else
                        {
                            blnFin = true;
                        }
                    }
                }
                else
                {
                    bOkDebutLoc = false;
                }
            }
            else
            {
                // An empty selection still reaches the report, which then shows only this message.
                string szMessErrLoc = "Aucune mission n'est sélectionnée : aucune mission ne sera supprimée.";
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeAppliSupprMissions, szMessErrLoc);
            }
            // The recordset and the connection are closed in every branch, before any window
            // handling.
            strChgtMisArg.rcdTmi01.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            ArgumentsDAO.CacherFenFrmMain01();
            if (bOkDebutLoc)
            {
                // The transfer and report run both after a completed deletion run and after an
                // empty selection, whose message was logged above.
                LibrariesBdd.TempJournal01 clsTjoLoc = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                clsTjoLoc.LancerTransfertErreurVersTempJournal
                (
                    ref strChgtMisArg.strArg,
                    strChgtMisArg.strMaintSql.szCodeAppliSupprMissions,
                    true,
                    true
                );
                ArgumentsDAO.CacherFenFrmMain01();
                Forms.FrmRptTempJournal01 fctRpt = new Forms.FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                fctRpt.ShowDialog();
            }
        }
    }
}
