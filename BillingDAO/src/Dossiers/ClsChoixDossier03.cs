using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Builds the SELECT that lists candidate files from filter fields the caller sets. Call
    /// RazElementsForResultat first so unset filters fall back to their neutral values.
    /// </summary>
    public class ClsChoixDossier03
    {

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
        public ClsChoixMissCurrentEntite clsChoixMissCurrentEntite = new ClsChoixMissCurrentEntite();
        public ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new ClsDroitsPriberelFacturation();

        // Pour la base GI    
        public string gszGroupeDossierVpdFrm;
        public int? gviGrpDosArchiveVpdFrm;
        public int? gviGrpDosEntChoixVpdFrm;
        public int? gviGrpDosProspProdChoixVpdFrm;
        public int? gvlNoEnregEntVpdFrm;
        public int? gvlNoEnregGrpVpdFrm;
        public EnumChoixDossierWithMission gEnumChoixDossierWithMissionVpdFrm;
        public bool gbWithDossierNullVpdFrm;

        // Renvoi à partir du dossier de quel libellé commencer
        public string gszLibelleDossierSaisiVpdFrm;

        // Affichage étendu depuis MissionVpd01Frm  
        public bool gbDossierObligatoireVpdFrm;


        public bool gbChoixOnDossiersArchivesVpdFrm;
        public bool gbChoixOnDossiersProspectsOrDevisVpdFrm;
        public bool gbChoixOnDossierEntiteVpdFrm;

        // Gère les labels de la form
        public EnumSetTitleToFrmChoixDossier01 gEnumSetTitleToFrmChoixDossier01VpdFrm;

        // Gère l'activité des listbox du frm
        public EnumSetEnableListBoxGroupesDossier gEnumSetEnableListBoxGroupesDossierVpdFrm;

        // ********************************************************
        // Constructeur pour récupérer les ArgumentsDAO et ClassesDAO   
        // ********************************************************
        public ClsChoixDossier03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Récupération des ArgumentsDAO et ClassesDAO   
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        // ********************************************************
        // Procédure pour vider les résultats renvoyés sur le frm  
        // ********************************************************
        public void RazElementsForResultat()
        {
            // Remise à zéro des critères de renvoi pour contrôle de sélection du dossier   
            this.gszGroupeDossierVpdFrm = null;
            // 3 is the neutral value for these tri-state filters. Only 1 and 2 (and 4 for type)
            // add a condition, so 3 adds no archive, entity or type filter.
            this.gviGrpDosArchiveVpdFrm = 3;
            this.gviGrpDosEntChoixVpdFrm = 3;
            this.gviGrpDosProspProdChoixVpdFrm = 3;
            this.gvlNoEnregEntVpdFrm = null;
            this.gvlNoEnregGrpVpdFrm = null;
            this.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.Autre;
            this.clsChoixMissCurrentEntite.RazElementsForResultat();
            this.gbWithDossierNullVpdFrm = false;
            this.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
            this.gszLibelleDossierSaisiVpdFrm = null;
            this.clsChoixMissionVpd01Frm.RazElementsForResultat();
            this.gbChoixOnDossiersArchivesVpdFrm = false;
            this.gbChoixOnDossiersProspectsOrDevisVpdFrm = false;
            this.gbChoixOnDossierEntiteVpdFrm = false;

            // Par défaut choix de dossier pas obligatoire pour la form
            this.gbDossierObligatoireVpdFrm = false;

            this.gEnumSetTitleToFrmChoixDossier01VpdFrm = EnumSetTitleToFrmChoixDossier01.None;
            this.gEnumSetEnableListBoxGroupesDossierVpdFrm = EnumSetEnableListBoxGroupesDossier.None;
        }
        // ********************************************************
        // Fonction pour renvoyer le début de la Qry pour un contrôle de sélection du dossier   
        // ********************************************************
        private string szQryCtrlDossiersDebutQry()
        {
            // With the "<Aucun>" row a UNION is built, so the first SELECT's column names and
            // count must match the second SELECT.
            string szReturnLocal = "";

            // Est ce qu'on veut également renvoyer un dossier "<Aucun>"  
            if (this.gbWithDossierNullVpdFrm)
            {
                // Renvoi des infos sur les dossiers    
                szReturnLocal = "Select NULL As dosNoEnreg, NULL As dosCodeDossier, ";
                // The null row has null number and code, so a caller must handle a null code when
                // "<Aucun>" is picked.
                szReturnLocal = szReturnLocal + ClassesDAO.Library.szRenvChaineSQL("<Aucun>", false) + " As dosNomDossier, ";
                szReturnLocal = szReturnLocal + ClassesDAO.Library.szRenvChaineSQL("<Aucun>", false) + " As dosNomCodeDossier001" + Strings.Space(1);
                szReturnLocal = szReturnLocal + "UNION ";
            }

            // Renvoi des infos sur les dossiers    
            szReturnLocal = szReturnLocal + "SELECT Dos01.dosNoEnreg, Dos01.dosCodeDossier, Dos01.dosNomDossier, ";
            // Display label "Name (Code)". A null name gives " (C01)" for code C01, but a null
            // code makes the whole expression null.
            szReturnLocal = szReturnLocal + "IsNull(Dos01.dosNomDossier, '')+' ('+Dos01.dosCodeDossier+')'";
            szReturnLocal = szReturnLocal + " As dosNomCodeDossier001" + Strings.Space(1);
            szReturnLocal = szReturnLocal + "FROM Dossiers As Dos01 ";

            // On précise la jointure avec la table des collaborateurs   
            switch (this.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm)
            {
                // The join alias Cab01 must match the one the rights WHERE clause uses. Aucun adds
                // no join, and then the WHERE adds no Cab01 condition either.
                case EnumDroitsPriberelFacturation.BudgetTemps:
                    szReturnLocal = szReturnLocal + " Inner Join viewCollaborateursDossiersPRIBEREL01 As Cab01 On (Cab01.dosCodeDossier = Dos01.dosCodeDossier) ";
                    break;
                case EnumDroitsPriberelFacturation.Facturation:
                    szReturnLocal = szReturnLocal + " Inner Join viewCollaborateursDossiersDossiers01 As Cab01 On (Cab01.dosCodeDossier = Dos01.dosCodeDossier) ";
                    break;
                case EnumDroitsPriberelFacturation.Standard:
                    szReturnLocal = szReturnLocal + " Inner Join viewCollaborateursDossiersStandard01 As Cab01 On (Cab01.dosCodeDossier = Dos01.dosCodeDossier) ";
                    break;
                case EnumDroitsPriberelFacturation.Aucun:
                    break;
                default:
                    break;
            }

            // retour Qry
            return szReturnLocal;
        }
        // ********************************************************
        // Fonction pour renvoyer la partie Where de la requête pour les droits    
        // ********************************************************
        private string szQryCtrlDossiersQryWhereForDroits(string szQryWhArg)
        {
            bool bWithParametreDroitPRIBERELLocal;
            string szQryWhDroitLocal;
            // En argument szQryWhere  

            // Le paramètre est-il sur un paramétrage des droits on fonction des salariés
            switch (this.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm)
            {
                case EnumDroitsPriberelFacturation.BudgetTemps:
                    bWithParametreDroitPRIBERELLocal = true;
                    break;
                case EnumDroitsPriberelFacturation.Facturation:
                    bWithParametreDroitPRIBERELLocal = true;
                    break;
                case EnumDroitsPriberelFacturation.Standard:
                    bWithParametreDroitPRIBERELLocal = true;
                    break;
                case EnumDroitsPriberelFacturation.Aucun:
                    bWithParametreDroitPRIBERELLocal = false;
                    break;
                default:
                    bWithParametreDroitPRIBERELLocal = false;
                    break;
            }

            // On précise la jointure avec la table des collaborateurs   
            if (bWithParametreDroitPRIBERELLocal)
            {
                // Same rule as the join: every kind except Aucun filters on the staff code, so a
                // join without this filter would widen results.
                szQryWhDroitLocal = "Cab01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(this.clsDroitsPriberelFacturationVpdFrm.gszCodeCollaboDroitsPriberelVpdFrm, false);
                if (this.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm == EnumDroitsPriberelFacturation.Standard)
                {
                    // Standard also keeps rows with no staff link, which the view is taken to hold
                    // as a null staff code.
                    szQryWhDroitLocal = "(" + szQryWhDroitLocal + " Or Cab01.colCodeCollabo Is Null)";
                }

                // Concaténation de la clause where  
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhArg);
                szQryWhArg = szQryWhArg + szQryWhDroitLocal;
            }
            // Renvoi de la clause where sur les droits
            return szQryWhArg;
        }
        // ******************************************************************
        // Procédure pour concaténer les éventuelles conditions sur les mission
        // ******************************************************************
        private void ConcatCtrlDossiersQryWhereEntGrp(ref string szQryWhArg, bool bWithParentheseFermanteArg)
        {
            // Here the entity number is appended with a leading AND when needed. The verrou/cloture
            // subquery helper then adds to the same string.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(this.gvlNoEnregEntVpdFrm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhArg);
                szQryWhArg = szQryWhArg + " Mis01.grpNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(this.gvlNoEnregEntVpdFrm, false);
            }

            // Concaténer la requête with des verrous
            szQryWhArg = RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel
                        (
                            szQryWhArg,
                            clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm,
                            clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm,
                            clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm,
                            clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm,
                            clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm,
                            "Mis01"
                        );

            // S'il y a une Qry de cumul on précise la parenthèse fermante  
            if (bWithParentheseFermanteArg)
            {
                // The closing parenthesis ends the "In (Select" that the caller opened. Pass true
                // only when the caller did not close it itself.
                szQryWhArg = szQryWhArg + ")" + Strings.Space(1);
            }
        }
        // ********************************************************
        // Fonction pour renvoyer la partie Where de la requête pour un contrôle de sélection du dossier   
        // ********************************************************
        private string szQryCtrlDossiersQryWhere()
        {
            // Récupération des enregs concernant les dossiers    
            string szReturnLocal = "";

            // S'il s'agit d'une mission intermédiaire grpNoEnreg = Null  
            string szWhGrpCumulLocal = "";

            // Variables de travail   
            int viCaseSelectLocal;

            // Controles sur la qualification de dossier souhaitée *******
            // Controle sur Archive 
            viCaseSelectLocal = ClassesDAO.CopyLibrary.lNullZero(this.gviGrpDosArchiveVpdFrm);
            // For archive, 1 selects non-archived files and 2 archived ones. Any other value,
            // including null read as 0, adds no filter.
            switch (viCaseSelectLocal)
            {
                case 1:
                    szReturnLocal = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szReturnLocal, "Dos01.dosArchive", false, "=", true);
                    break;
                case 2:
                    szReturnLocal = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szReturnLocal, "Dos01.dosArchive", true, "=", true);
                    break;
            }

            // Controle sur Géré Entité  
            viCaseSelectLocal = ClassesDAO.CopyLibrary.lNullZero(this.gviGrpDosEntChoixVpdFrm);
            // For entity, 1 selects files managed by an entity (true) and 2 the others.
            switch (viCaseSelectLocal)
            {
                case 1:
                    szReturnLocal = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szReturnLocal, "Dos01.dosCabinetEntite", true, "=", true);
                    break;
                case 2:
                    szReturnLocal = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szReturnLocal, "Dos01.dosCabinetEntite", false, "=", true);
                    break;
            }

            // Controle sur Prospect/Production     
            viCaseSelectLocal = ClassesDAO.CopyLibrary.lNullZero(this.gviGrpDosProspProdChoixVpdFrm);
            // For type, 1 is Production, 2 Prospect and 4 Devis. The neutral 3 and any other value
            // add no condition.
            switch (viCaseSelectLocal)
            {
                case 1:
                    szReturnLocal = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szReturnLocal, "Dos01.dosType", "Production", "=", true, true);
                    break;
                case 2:
                    szReturnLocal = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szReturnLocal, "Dos01.dosType", "Prospect", "=", true, true);
                    break;
                case 4:
                    szReturnLocal = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szReturnLocal, "Dos01.dosType", "Devis", "=", true, true);
                    break;
            }

            // Controle sur le groupe de dossier   
            szReturnLocal = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szReturnLocal, "Dos01.dosGroupeDossier", this.gszGroupeDossierVpdFrm, "=", true, true);

            // Contrôle sur la nature du dossier voulu avec ou sans missions    
            switch (this.gEnumChoixDossierWithMissionVpdFrm)
            {
                case EnumChoixDossierWithMission.EntiteWithCollabos:
                    {
                        // Vérifier qu'il y a au moins un collaborateur  
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnLocal);
                        szReturnLocal = szReturnLocal + "Dos01.dosNoEnreg In (Select Col01.colNoEnregDos From Collaborateurs As Col01)";
                        break;
                    }
                case EnumChoixDossierWithMission.EntiteWithGroupeFacturationExist:
                    {
                        // Vérifier qu'il y a au moins un groupe de facturation  
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnLocal);
                        szReturnLocal = szReturnLocal + "Dos01.dosNoEnreg In (Select Grp01.grpNoEnregDos From Groupes As Grp01)";
                        break;
                    }
                case EnumChoixDossierWithMission.DossierWithMissionExist:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnLocal);
                        // The subquery is left open here and closed with ")" after the optional
                        // mission conditions.
                        szReturnLocal = szReturnLocal + "Dos01.dosNoEnreg In (Select Mis01.misNoEnregDos From viewMissions03 As Mis01";

                        // Concaténer les éventuelles conditions sur les mission
                        ConcatCtrlDossiersQryWhereEntGrp(ref szWhGrpCumulLocal, false);

                        if (Strings.Len(szWhGrpCumulLocal) > 0)
                        {
                            // "Where" is added only when conditions exist, since an empty Where
                            // would be invalid SQL.
                            szWhGrpCumulLocal = Strings.Space(1) + "Where" + Strings.Space(1) + szWhGrpCumulLocal;
                        }

                        szReturnLocal = szReturnLocal + szWhGrpCumulLocal + ")" + Strings.Space(1);
                        break;
                    }
                case EnumChoixDossierWithMission.WithNoEnregGrp:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnLocal);
                        // Here "Where" is always written, because the group test below always adds
                        // a condition.
                        szReturnLocal = szReturnLocal + "Dos01.dosNoEnreg In (Select Mis01.misNoEnregDos From viewMissions03 As Mis01 Where";

                        // S'il s'agit d'une mission intermédiaire grpNoEnreg = Null  
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(this.gvlNoEnregGrpVpdFrm))
                        {
                            // A null group number matches missions with no group, not every
                            // mission.
                            szReturnLocal = szReturnLocal + " Mis01.misNoEnregGrp Is Null";
                        }
                        else
                        {
                            szReturnLocal = szReturnLocal + " Mis01.misNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(this.gvlNoEnregGrpVpdFrm, false);
                        }

                        // Concaténer les éventuelles conditions sur les mission
                        ConcatCtrlDossiersQryWhereEntGrp(ref szReturnLocal, true);
                        break;
                    }
                case EnumChoixDossierWithMission.WithMission:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnLocal);
                        szReturnLocal = szReturnLocal + "Dos01.dosNoEnreg In (Select Mis01.misNoEnregDos From viewMissions03 As Mis01";

                        string szWhStatutCumuLocal = "";
                        szWhStatutCumuLocal = RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel
                                                (
                                                    szWhStatutCumuLocal,
                                                    clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm,
                                                    clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm,
                                                    clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm,
                                                    clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm,
                                                    clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm,
                                                    "Mis01"
                                                );

                        if (ClassesDAO.CopyLibrary.szNullVide(szWhStatutCumuLocal) != "")
                        {
                            szReturnLocal = szReturnLocal + Strings.Space(1) + "Where" + Strings.Space(1) + szWhStatutCumuLocal;
                        }

                        szReturnLocal = szReturnLocal + ")" + Strings.Space(1);

                        break;
                    }
                case EnumChoixDossierWithMission.Autre:
                    break;
            }

            // Controle sur les droits en fonction des entités   
            szReturnLocal = this.szQryCtrlDossiersQryWhereForDroits(szReturnLocal);

            // Controle sur les droits entités des collaborateurs    
            if (this.clsChoixMissCurrentEntite.gEnumChoixDossierWithEntiteAndMission == EnumChoixDossierWithEntiteAndMission.WithNoEnregDosEntite)
            {
                // Vérifier qu'il y a au moins une mission de l'entité  
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnLocal);
                // Limits results to files that have at least one mission in a group belonging to
                // the current entity. This comes on top of any earlier mission filter, not in its
                // place.
                szReturnLocal = szReturnLocal + "Dos01.dosNoEnreg In (Select Mis03.misNoEnregDos From Missions As Mis03";
                // INNER JOIN AVEC GROUPES   
                szReturnLocal = szReturnLocal + " Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Mis03.misNoEnregGrp)";
                szReturnLocal = szReturnLocal + " Where Grp01.grpNoEnregDos = ";
                szReturnLocal = szReturnLocal + ClassesDAO.Library.szRenvNbreSQLInteger(this.clsChoixMissCurrentEntite.vlNoEnregCurrentEntiteVpdFrm, false);
                szReturnLocal = szReturnLocal + ")";
            }

            // Controle la selection souhaitée à partir du libellé   
            if (ClassesDAO.CopyLibrary.szNullVide(this.gszLibelleDossierSaisiVpdFrm) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnLocal);
                // The name matches anywhere inside dosNomDossier. The text goes through the SQL
                // string formatter before it is spliced into the LIKE.
                szReturnLocal = szReturnLocal + " Dos01.dosNomDossier like '%" + ClassesDAO.Library.szFormateChaineSQL(this.gszLibelleDossierSaisiVpdFrm, false) + "%' ";
            }
            return szReturnLocal;
        }
        // ********************************************************
        // Fonction pour renvoyer l'Order By de la requête pour un contrôle de sélection du dossier   
        // ********************************************************
        private string szQryOrderByForDossiers()
        {
            // With UNION, ORDER BY must use output column names without the Dos01 prefix. Without
            // the union, the prefix avoids ambiguity with joined views.
            string szPrefixeTableLocal;
            // Si il n'y a pas le dossier "<Aucun>" prévoir le prefixe de la table des dossiers 
            if (this.gbWithDossierNullVpdFrm)
            {
                szPrefixeTableLocal = "";
            }
            else
            {
                szPrefixeTableLocal = "Dos01.";
            }

            // Cas Tri par Ordre Alphabétique des Entités  
            return Strings.Space(1) + "Order By " + szPrefixeTableLocal + "dosNomDossier, " + szPrefixeTableLocal + "dosCodeDossier";
        }
        // ********************************************************************************************
        // Fonction pour renvoyer la requête select pour un contrôle de sélection du dossier 
        // ********************************************************************************************
        public string szQryCtrlDossiers()
        {
            string szQryWHereLocal;
            // Début de la requête de contrôle   
            string szQryCtrlDossiers = this.szQryCtrlDossiersDebutQry();

            // Récupération de la requête Where  
            szQryWHereLocal = this.szQryCtrlDossiersQryWhere();

            // Concaténation de la requête finale  
            if (Strings.Len(szQryWHereLocal) > 0)
            {
                // The WHERE goes after the last SELECT, so with "<Aucun>" it filters only the real
                // files and the null row is always kept.
                szQryCtrlDossiers = szQryCtrlDossiers + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWHereLocal;
            }

            // Concaténation de la requête avec le tri approprié   
            szQryCtrlDossiers = szQryCtrlDossiers + this.szQryOrderByForDossiers();

            // retour de la requête complète   
            return szQryCtrlDossiers;
        }
    }
}
