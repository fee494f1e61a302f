/*
 * Builds SQL fragments from the folder, mission and invoice filter in a StruMissionBudget and
 * stores them in the user's TableNumAutoUser record. LancerRensNauFromFrmFiltreFenFactu01 is the
 * only public entry point. It opens the database, loads the record for the current user and
 * application, and, when validating, fills three text columns: the mission date condition, the
 * full From/Where clause over a missions-and-invoices view, and a count query over viewMissions02.
 * The private builders share the filter through the ref argument. szSubQryViewMissionsFactures01
 * writes derived filter fields that szSubQryCountMission then reads, so the order of the calls
 * matters.
 */
#region Logs
#endregion

#region using

using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;

#endregion

namespace BillingDAO.Others
{
    /// <summary>
    /// Holds the two DAO context objects given at construction and uses them for every library
    /// call, lookup and database access.
    /// </summary>
    public class FiltrerDossMissFact02
    {
        /// <summary>
        /// Passed on unchanged to the NumAutoUser01 helper created in
        /// LancerRensNauFromFrmFiltreFenFactu01.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the string, SQL and lookup helpers that every builder method calls.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        public FiltrerDossMissFact02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// SP pour version : « szSubQryMissionFactureListe ».
        /// <summary>
        /// Renvoyer la sous-requête des missions et des factures liste.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <returns>Sous-Requête.</returns>
        private string szSubQryMissionFactureListe(ref StruMissionBudget strMissionBudgetArg)
        {
            // szSubQry holds only the opening prefix. szSubQryT collects the date conditions and
            // becomes the returned fragment.
            string szSubQry, szSubQryT;

            szSubQryT = "";
            // The prefix starts with " And ", so callers append the result directly and add no
            // separator of their own.
            szSubQry = " And ((";
            // Each date bound is added only when it is not null, and it uses its own comparison
            // operator from the filter.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strFiltreDosMisFac.vDateDebutMissionFiltre) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryT);
                szSubQryT +=
                    ClassesDAO.Library.szQryWhereWithOperateurAndFieldDate("misDateDebut", strMissionBudgetArg.strFiltreDosMisFac.vDateDebutMissionFiltre, strMissionBudgetArg.strFiltreDosMisFac.vszOperDateDebutMissionFiltre);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strFiltreDosMisFac.vDateFinMissionFiltre) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryT);
                szSubQryT +=
                    ClassesDAO.Library.szQryWhereWithOperateurAndFieldDate("misDateFin", strMissionBudgetArg.strFiltreDosMisFac.vDateFinMissionFiltre, strMissionBudgetArg.strFiltreDosMisFac.vszOperDateFinMissionFiltre);
            }

            // The result is empty when neither mission date is set, so callers add nothing.
            // Otherwise it reads " And ((<date conditions>) Or IsNull(misVisibleIndefini, 0) =
            // 1)", which keeps missions flagged as visible without limit whatever their dates.
            if (szSubQryT.Length > 0)
            {
                szSubQryT = szSubQry + szSubQryT + ") Or IsNull(misVisibleIndefini, 0) = 1)";
            }

            return szSubQryT;
        }


        /// SP pour version : « szSubQryEntiteAndDossier ».
        /// <summary>
        /// Renvoyer la sous requête Entité et Dossier.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="bFiltreNomDossierArg"></param>
        /// <returns>Sous Requête.</returns>
        private string szSubQryEntiteAndDossier(ref StruMissionBudget strMissionBudgetArg, ref bool bFiltreNomDossierArg)
        {
            // The entity code is always compared. The folder part depends on whether a folder code
            // was given. The returned text has no leading "And", so callers put their own
            // separator before it.
            string szSubQry = "grpCodeEntite = ";

            szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeEntiteForFiltreDosMisFac);
            // An exact folder code takes priority. The name pattern is used only when that code is
            // null or empty, and it is then ignored otherwise.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeDossierForFiltreDosMisFac) == "")
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.szFiltreNomDossier) != "")
                {
                    // Only ever set to true here. Callers start it at false and read it to decide
                    // whether dosNomDossier needs a join to Dossiers.
                    bFiltreNomDossierArg = true;
                    szSubQry += " And dosNomDossier Like ";
                    szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.szFiltreNomDossier);
                }
            }
            else
            {
                szSubQry += " And misCodeDossier = ";
                szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeDossierForFiltreDosMisFac);
            }

            return szSubQry;
        }


        /// SP pour version : « szSubQryLibelleMissAndMill ».
        /// <summary>
        /// Renvoyer la sous-requête de libellé des missions et du millésime.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <returns>Sous-Requête.</returns>
        private string szSubQryLibelleMissAndMill(ref StruMissionBudget strMissionBudgetArg)
        {
            // Starts empty so the first condition gets no leading separator from
            // AjoutAndSqlWhereFrm. The returned fragment therefore has no leading "And", and
            // callers add one before it.
            string szSubQry = "";

            // szFiltreNomMission is expected to already hold a Like pattern;
            // szSubQryViewMissionsFactures01 builds it from vszLibelleMission.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.szFiltreNomMission) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQry);
                szSubQry += "micLibelleMission Like ";
                szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.szFiltreNomMission);
            }

            // The vintage condition is added only when a vintage code is given. The operator label
            // then decides the comparison.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQry);
                szSubQry += "misCodeMillesime ";
                // The operator labels are compared as exact French strings. "Contient" wraps the
                // vintage in percent signs for a "Like". The default case compares with "=".
                switch (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.vszOperateurOnMillesime))
                {
                    case "Egal à":
                        szSubQry += "=";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime);
                        break;
                    case "Supérieur ou égal":
                        szSubQry += ">=";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime);
                        break;
                    case "Inférieur ou égal":
                        szSubQry += "<=";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime);
                        break;
                    case "Supérieur":
                        szSubQry += ">";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime);
                        break;
                    case "Inférieur":
                        szSubQry += "<";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime);
                        break;
                    case "Différent":
                        szSubQry += "<>";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime);
                        break;
                    case "Contient":
                        szSubQry += "like" + " ";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szEntourerChaineWithPourcentage(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime));
                        break;
                    default:
                        szSubQry += "=";
                        szSubQry += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeMillesime);
                        break;
                }
            }

            return szSubQry;
        }

        /// SP pour version : « szSubQryCountMission » .
        /// <summary>
        /// Renvoyer la requête de la requête count des missions.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <returns>Requête.</returns>
        private string szSubQryCountMission(ref StruMissionBudget strMissionBudgetArg)
        {
            // Counts rows of viewMissions02 with the same entity, folder, label, vintage and
            // mission date conditions as the mission branch of the main query. Responsible,
            // collaborator, group and the hide flags are not applied.
            const string csSelect = "SELECT count(*) FROM viewMissions02 ";
            string szSubQryEntiteAndDossier, szSubQryLibelleMissAndMill, szSubQryT;
            // Starts false so the join is added only if szSubQryEntiteAndDossier switches to the
            // folder-name filter.
            bool bFiltreNomDossier = false;

            szSubQryEntiteAndDossier = this.szSubQryEntiteAndDossier(ref strMissionBudgetArg, ref bFiltreNomDossier);

            szSubQryT = csSelect;
            // The Like condition on dosNomDossier is resolved through this join of Dossiers on the
            // folder record number.
            if (bFiltreNomDossier)
            {
                szSubQryT += "Left Join Dossiers On Dossiers.dosNoEnreg = viewMissions02.misNoEnregDos";
            }
            szSubQryT += " " + "Where" + " " + szSubQryEntiteAndDossier;

            // Faire Et logique Sql 
            szSubQryLibelleMissAndMill = this.szSubQryLibelleMissAndMill(ref strMissionBudgetArg);
            // The label and vintage fragment has no leading "And", so a separator is added first.
            // Because szSubQryT is never empty here, the separator always goes between conditions.
            if (szSubQryLibelleMissAndMill.Length > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryT);
                szSubQryT += szSubQryLibelleMissAndMill;
            }

            // The variable is reused for the mission date fragment. That fragment already starts
            // with " And ", so it is appended without a separator.
            szSubQryLibelleMissAndMill = szSubQryMissionFactureListe(ref strMissionBudgetArg);
            if (szSubQryLibelleMissAndMill.Length > 0)
            {
                szSubQryT += szSubQryLibelleMissAndMill;
            }

            return szSubQryT;
        }

        /// SP pour version : « szSubQryViewMissionsFactures01 » .
        /// <summary>
        /// Renvoyer la sous-requête de viewMissionsFactures01.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <returns>Sous-Requête.</returns>
        private string szSubQryViewMissionsFactures01(ref StruMissionBudget strMissionBudgetArg)
        {
            // szSubQry is reused for each helper fragment. szSubQryT grows into the returned
            // From/Where text.
            string szSubQry, szSubQryT;
            bool bFiltreNomDossier = false;
            // Temporary collaborator record used only to turn the expert's code into a record
            // number.
            TableCollaborateurs pcom = new TableCollaborateurs();

            // Faires les transformations necessaires.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.vszNomDossier) != "")
            {
                strMissionBudgetArg.strFiltreDosMisFac.szFiltreNomDossier = ClassesDAO.Library.szEntourerChaineWithPourcentage(strMissionBudgetArg.strFiltreDosMisFac.vszNomDossier);
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.vszLibelleMission) != "")
            {
                strMissionBudgetArg.strFiltreDosMisFac.szFiltreNomMission = ClassesDAO.Library.szEntourerChaineWithPourcentage(strMissionBudgetArg.strFiltreDosMisFac.vszLibelleMission);
            }

            // A group code given directly wins. Otherwise the group is looked up by its record
            // number, and if the lookup fails szFiltreGroupeFacturation keeps its previous value.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeGroupeForFiltreDosMisFac) != "")
            {
                strMissionBudgetArg.strFiltreDosMisFac.szFiltreGroupeFacturation = strMissionBudgetArg.szCodeGroupeForFiltreDosMisFac;
            }
            else
            {
                strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg = strMissionBudgetArg.strFiltreDosMisFac.vlNoEnregGroupeFacturation;
                if (ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strGrp, strMissionBudgetArg.strTablesMission.strGra) == true)
                {
                    strMissionBudgetArg.strFiltreDosMisFac.szFiltreGroupeFacturation = strMissionBudgetArg.strTablesMission.strGrp.vszGrpCodeGroupe;
                }
            }

            // The record number is set only when a collaborator with this code is found. Otherwise
            // vlFiltreNoEnregExpSign keeps its previous value.
            pcom.vszColCodeCollabo = strMissionBudgetArg.strFiltreDosMisFac.vszCodeExpertComptableFiltre;
            if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, pcom) == true)
            {
                strMissionBudgetArg.strFiltreDosMisFac.vlFiltreNoEnregExpSign = pcom.vlColNoEnreg;
            }

            // Faire l'ensemble de la requête.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeGroupeForFiltreDosMisFac) == "")
            {
                szSubQryT = "From viewMissionsFactures01 Where (";
            }
            else
            {
                szSubQryT = "From viewMissionsFactures02 Where (";
            }
            // Opens the outer parenthesis, which is closed at the very end. Rows without a group
            // code are always excluded.
            szSubQryT += "IsNull(grpCodeGroupe, '') <> ''";
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryT);
            // bFiltreNomDossier is ignored here because no join is added to the view.
            szSubQryT += szSubQryEntiteAndDossier(ref strMissionBudgetArg, ref bFiltreNomDossier);

            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.szFiltreGroupeFacturation) != "")
            {
                szSubQryT += " And grpCodeGroupe = ";
                szSubQryT += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.szFiltreGroupeFacturation);
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.vszCodeDosResponsableDossierFiltre) != "")
            {
                szSubQryT += " And dosResponsableDossier = ";
                szSubQryT += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeDosResponsableDossierFiltre);
            }

            // lNullZero lets a null record number count as zero, and zero means no expert filter.
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strFiltreDosMisFac.vlFiltreNoEnregExpSign) != 0)
            {
                szSubQryT += " And dopNoEnregColExpertComptableSignataire = ";
                szSubQryT += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strFiltreDosMisFac.vlFiltreNoEnregExpSign);
            }

            // Mission.
            szSubQryT += " And ((categorie = " + ClassesDAO.Library.szRenvChaineSQL("MISSION");

            szSubQry = szSubQryMissionFactureListe(ref strMissionBudgetArg);

            // Appended as is, because this fragment already starts with " And ".
            if (szSubQry.Length > 0)
            {
                szSubQryT += szSubQry;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.vszCodeResponsableMissionFiltre) != "")
            {
                szSubQryT += " And misResponsableMission = ";
                szSubQryT += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeResponsableMissionFiltre);
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltreDosMisFac.vszCodeCollaborateurMissionFiltre) != "")
            {
                szSubQryT += " And misCollaborateurMission = ";
                szSubQryT += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strFiltreDosMisFac.vszCodeCollaborateurMissionFiltre);

            }

            // Faire Et logique Sql 
            szSubQry = szSubQryLibelleMissAndMill(ref strMissionBudgetArg);
            // Adds a separator first, because the label and vintage fragment has none of its own.
            if (szSubQry.Length > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryT);
                szSubQryT += szSubQry;
            }

            // Hides missions that end before the end of the period obtained from strArgConst,
            // compared as a SQL Server date literal.
            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerMisMilExercicePcdt == true)
            {
                szSubQryT += " And misDateFin >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strMissionBudgetArg.strArg.strArgConst));
            }

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerMissionsVerrouillees == true)
            {
                szSubQryT += " And IsNull(misVerrouillee, 0) = 0";
            }

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerMissionsCloturees == true)
            {
                szSubQryT += " And IsNull(misCloture, 0) = 0";
            }

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerMissionsTransferees == true)
            {
                szSubQryT += " And IsNull(misTransferee, 0) = 0";
            }

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerGroupeArchive == true)
            {
                szSubQryT += " And IsNull(grpArchive, 0) = 0";
            }

            // Always applied. Only missions flagged for billing production are kept.
            szSubQryT += " And IsNull(misProductionFacturation, 0) = 1";

            // Factures.
            szSubQryT += ") Or " + "(categorie = " + ClassesDAO.Library.szRenvChaineSQL("FACTURE");
            // The invoice date bounds are written as literal marker text, not as dates. Nothing in
            // this class replaces them.
            szSubQryT += " And facDate >= |||||periode.debut|||||";
            szSubQryT += " And facDate <= |||||periode.fin|||||";

            // Faire Et logique Sql
            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerFacturesPHF == true)
            {
                szSubQryT += " And IsNull(etatFacture, '') <> " + ClassesDAO.Library.szRenvChaineSQL("H");
            }

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerFacturesProjet == true)
            {
                szSubQryT += " And IsNull(etatFacture, '') <> " + ClassesDAO.Library.szRenvChaineSQL("P");
            }

            // Locked invoices are still kept when their state is I, C or H. The second argument
            // true is passed for every item of the In list except the last.
            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerFacturesVerrouillees == true)
            {
                szSubQryT +=
                    " And (IsNull(facVerrouillee, 0) = 0 Or " + "IsNull(etatFacture, '') In (" +
                    ClassesDAO.Library.szRenvChaineSQL("I", true) + ClassesDAO.Library.szRenvChaineSQL("C", true) +
                    ClassesDAO.Library.szRenvChaineSQL("H") + "))";
            }

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerFacturesImprimees == true)
            {
                szSubQryT += " And IsNull(etatFacture, '') <> " + ClassesDAO.Library.szRenvChaineSQL("I");
            }

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerFacturesComptabilisees == true)
            {
                szSubQryT += " And IsNull(etatFacture, '') <> " + ClassesDAO.Library.szRenvChaineSQL("C");
            }

            // Always applied to the invoice branch. Rows flagged as carried over are excluded.
            szSubQryT += " And IsNull(facRepriseAN, 0) = 0";

            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerGroupeArchive == true)
            {
                szSubQryT += " And IsNull(grpArchive, 0) = 0";
            }

            // Vides.
            szSubQryT += ") Or " + "(categorie = " + ClassesDAO.Library.szRenvChaineSQL("VIDE_GROUPE");
            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerGroupeArchive == true)
            {
                szSubQryT += " And IsNull(grpArchive, 0) = 0";
            }

            szSubQryT += ") Or " + "(categorie = " + ClassesDAO.Library.szRenvChaineSQL("VIDE_GROUPE_LM");
            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerGroupeArchive == true)
            {
                szSubQryT += " And IsNull(grpArchive, 0) = 0";
            }
            // This closes the last category branch, and the next ")" closes the group of Or
            // branches. Depth count: "Where (" is 1, " And ((" brings it to 3, each ") Or (" keeps
            // it at 3, and these two bring it back to 1.
            szSubQryT += ")";

            szSubQryT += ")";

            // Added inside the outer parenthesis and outside the Or group, so it removes all
            // mission rows whatever the mission branch matched.
            if (strMissionBudgetArg.strFiltreDosMisFac.bMasquerToutesMissions == true)
            {
                szSubQryT += " And categorie <> " + ClassesDAO.Library.szRenvChaineSQL("MISSION");
            }

            // Closes the outer parenthesis opened after Where, which brings the depth back to 0.
            szSubQryT += ")";

            return szSubQryT;
        }

        /// SP pour version : « LancerRensNauFromFrmFiltreFenFactu01 » .
        /// <summary>
        /// Renseigner les colonnes concernées.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="bValiderArg"></param>
        public void LancerRensNauFromFrmFiltreFenFactu01(ref StruMissionBudget strMissionBudgetArg, bool bValiderArg)
        {
            // Row of the user automatic-number table that receives the built query texts.
            TableNumAutoUser pNAU = new TableNumAutoUser();

            // The database must be open before the NumAutoUser01 calls. It is closed again after
            // the update.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            LibrariesBdd.NumAutoUser01 NumAutoUser01 = new LibrariesBdd.NumAutoUser01(ArgumentsDAO, ClassesDAO);
            NumAutoUser01.PrepareNumAutoUser(ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForFiltreDosMisFac, false);

            // Requête pour TableNumAutoUser.
            pNAU.vszNauUser = strMissionBudgetArg.strArg.GetUserIdCoalaFrm();
            pNAU.vszNauCodeApplication = strMissionBudgetArg.szCodeAppliForFiltreDosMisFac;
            NumAutoUser01.bRechEnregTableNumAutoUser(strMissionBudgetArg.strArg, pNAU, 1);
            // The result flag records whether the filter was validated, as an integer built from
            // bValiderArg.
            pNAU.viNauResultatOK = ClassesDAO.Library.iRenvIntegerWithBoolean(bValiderArg);

            // When bValiderArg is false, the three query columns are not assigned here and keep
            // whatever the lookup left in pNAU.
            if (bValiderArg == true)
            {
                pNAU.vszNauResultChaine = szSubQryMissionFactureListe(ref strMissionBudgetArg);
                // Has to run before szSubQryCountMission, because it fills szFiltreNomDossier and
                // szFiltreNomMission, which the count query's folder-name and label conditions
                // read.
                pNAU.vszNauResultnText = szSubQryViewMissionsFactures01(ref strMissionBudgetArg);
                pNAU.vszNauResultnTextBis = szSubQryCountMission(ref strMissionBudgetArg);
            }

            // Writes the record back, whether the filter was validated or not, and then closes the
            // connection.
            NumAutoUser01.bUpdateEnregInTableNumAutoUser(ref strMissionBudgetArg.strArg, ref pNAU);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
    }
}
