/////////////////////////////////////////////////////////
//
// Classe FacturationAnp02.cs
// Gestion des facturations des activités
// non-prévues en tâches de temps
//
/////////////////////////////////////////////////////////

using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.Factures
{
    /// <summary>
    /// Builds the SQL for unplanned-activity billing and drives the per-mission valuation before
    /// opening the billing window. The helpers it creates here all share the same ArgumentsDAO and
    /// ClassesDAO instances passed by the caller.
    /// </summary>
    public class FacturationAnp02
    {
        //========================================================================================
        // Déclaration des classes
        //========================================================================================
        ArgumentsDAO ArgumentsDAO;
        ClassesDAO ClassesDAO;
        RazStructTables RazStructTables;
        RenvQrySelectCtrl01 RenvQrySelectCtrl01;
        ReecritAjoutEnreg01 ReecritAjoutEnreg01;
        DataGridView01 DataGridView01;

        //========================================================================================
        // Constructeur de la classe - Récupération des classes
        //========================================================================================
        public FacturationAnp02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        //----------------------------------------------------------------------------------------
        // Ajouter une sous-requete where 
        //----------------------------------------------------------------------------------------
        string szRenvSubQryWhereForRegAndPro(ref StruGridGenerForm strGridGenerFormArg, String szCodeCategorieRegArg, string szCodeCategorieProArg, Boolean bMonthOnReglesArg)
        {
            // Returns "(Exists(...regle of category Reg with optional month...) And
            // Caf01.cafCodeCategorie = Pro)". The outer query must alias its missions as Mis01 and
            // the line category as Caf01, otherwise this fragment does not bind.
            string szSubQryWhere = "";

            szSubQryWhere += "(Exists (Select * From Regles As Reg01 ";
            szSubQryWhere += "Inner Join CategorieFamille As Caf03 On (Caf03.cafNoEnreg = Reg01.regNoEnregCaf) ";
            szSubQryWhere += "Where Reg01.regNoEnregMis = Mis01.misNoEnreg ";
            szSubQryWhere += " And Caf03.cafCodeCategorie = ";
            szSubQryWhere += ClassesDAO.Library.szRenvChaineSQL(szCodeCategorieRegArg, false);

            // When set, the rule must belong to the same month end as the billing preparation
            // date, compared through dbo.vGIFinDeMois. When not set, a rule of the category in any
            // month is enough.
            if (bMonthOnReglesArg)
            {
                szSubQryWhere += " And dbo.vGIFinDeMois(Reg01.regMois) = ";
                szSubQryWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture, false);
            }
            szSubQryWhere += ")";

            // The "And" is added after the closing parenthesis of Exists, so the Exists and the
            // production category test both sit inside one parenthesis group. This lets the caller
            // join two such groups with Or without mixing precedence.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhere);
            szSubQryWhere += "Caf01.cafCodeCategorie = ";
            szSubQryWhere += ClassesDAO.Library.szRenvChaineSQL(szCodeCategorieProArg, false);
            szSubQryWhere += ")";

            return szSubQryWhere;
        }

        //----------------------------------------------------------------------------------------
        // Renvoyer le where de la requete pour le tableau générique de la facturation
        // des activités non prévues (ANP)
        //----------------------------------------------------------------------------------------
        string szRenvQryWhereForTableauGeneriqueFacturationAnp(ref StruGridGenerForm strGridGenerFormArg, Boolean bMonthOnReglesArg, Boolean bForInsertInTprArg, Boolean bRechLibelleLigneTPArg, Boolean bQryForListeMissionsArg)
        {
            string szQryWhere, szSubQryWhere1, szSubQryWhere2;
            string szWhereViewMission;
            // Every branch below leaves this at false, so the rule subqueries never filter on
            // month whatever bMonthOnReglesArg is. The parameter is only kept in the signature.
            bool bModeCalculMontantSVJustif = false;

            // 27/03/2023 - Ne plus prendre en compte le paramètre 'bModeCalculMontantSVJustif'
            //              car il n'est plus utilisé au niveau de la valorisation des ANP/CommeCompte
            if (bMonthOnReglesArg)
            {
                if (strGridGenerFormArg.strFacturerAnp.bMajEtatFromSaisieTemps)
                {
                    // 14/04/2023 - Mettre le paramètre à false pour pouvoir bien récupérer les
                    //              lignes de la ligne du temps                    
                    bModeCalculMontantSVJustif = false;
                }
            }
            else
            {
                bModeCalculMontantSVJustif = false;
            }

            // The where clause starts empty and each AjoutAndSqlWhereFrm call adds the "And"
            // separator only when something is already present. Because of that, the first
            // criterion needs no special case.
            szQryWhere = "";
            szWhereViewMission = "";

            // Ne prendre en compte que les missions non clôturées
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            szQryWhere += "IsNull(Mis01.misCloture, 0) = ";
            // The closed flag is compared through iRenvIntegerWithBoolean(false) rather than a
            // literal, so a null misCloture counts as an open mission thanks to IsNull.
            szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

            //-------------------------------
            // Filtre sur l'entité
            //-------------------------------
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite)) > 0)
            {
                // Lancer l'ajout du 'and'
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "Mis01.grpCodeEntite = ";
                szQryWhere += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite, false);
            }

            //-------------------------------
            // Filtre sur le groupe
            //-------------------------------
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation)) > 0)
            {
                // Lancer l'ajout du 'and'
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "Mis01.grpCodeGroupe = ";
                szQryWhere += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation, false);
            }

            //-------------------------------
            // Filtre sur le dossier
            //-------------------------------
            if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier) != "")
            {
                // Lancer l'ajout du 'and'
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "Dos01.dosCodeDossier = ";
                szQryWhere += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier, false);
            }

            //-------------------------------
            // Filtre sur le no d'enreg de la mission
            //-------------------------------
            if (ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission) != 0)
            {
                // Lancer l'ajout du 'and'
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "Mis01.misNoEnreg = ";
                szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission, false);
            }

            //-------------------------------
            // 14/04/2023 - Filtre sur le collaborateur de la saisie du temps
            //-------------------------------
            if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP) != "")
            {
                // Lancer l'ajout du 'and'
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                // Only missions whose mission manager is the collaborator of the time entry are
                // kept. Both entry points fill this code, so the list is always limited to that
                // one manager's missions.
                szQryWhere += "Mis01.misResponsableMission = ";
                szQryWhere += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP, false);
            }

            //-------------------------------
            // Requete pour la prise en compte des categories de facturation
            //-------------------------------
            szSubQryWhere1 = szRenvSubQryWhereForRegAndPro(ref strGridGenerFormArg, "EXTP", "TP", bModeCalculMontantSVJustif);
            szSubQryWhere2 = szRenvSubQryWhereForRegAndPro(ref strGridGenerFormArg, "EXFOAC", "FOAC", bModeCalculMontantSVJustif);

            // Ajouter un 'and'
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            szQryWhere += "(";
            szQryWhere += szSubQryWhere1 + Strings.Space(1) + "Or" + Strings.Space(1) + szSubQryWhere2;
            szQryWhere += ")";

            //-------------------------------
            // Date d'activation
            //-------------------------------
            szSubQryWhere1 = "Mis01.miaRefFacActDateActivation Is Null Or ";
            szSubQryWhere1 += "Pro01.proDate >= Mis01.miaRefFacActDateActivation";

            // Ajouter un 'and'
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            szQryWhere += "(" + szSubQryWhere1 + ")";

            //-------------------------------
            // Champs à prendre en compte : pas de lfa de gi Expert, pas ligne non facturable
            // 							   pas déjà facturée, prixVenteTotal ou QteVente <> 0
            //-------------------------------
            // Lancer l'ajout du 'and'
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            // Lines already linked to an invoice line are excluded, as are lines flagged
            // non-billable, lines already invoiced, and lines whose total sale price is zero. A
            // null in any of these columns is read as 0.
            szQryWhere += "IsNull(Pro01.proNoEnregLfa, 0) = 0";

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            szQryWhere += "IsNull(Pro01.proLigneNonFacturable, 0) = 0";

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            szQryWhere += "IsNull(Pro01.proLigneFacturee, 0) = 0";

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            szQryWhere += "IsNull(Pro01.proPrixVenteTotal, 0) <> 0";

            // Lancer l'ajout du 'and'
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            // Lines dated after the preparation date are excluded. That date is the month end set
            // by the entry points, so for a preparation date of 31/05 every line up to that day is
            // taken.
            szQryWhere += "Pro01.proDate <= ";
            szQryWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture, false);

            //-------------------------------
            // 14/04/2023 - Ne pas reporter des lignes si une saisie du temps assistée
            //              existe déjà pour la ligne
            //              ou
            //              la tâche n'existe plus
            //-------------------------------
            // Ajouter un 'and'
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereViewMission);
            // A mission must already appear in the assisted time entry view. Its product must not
            // already be listed there for that mission. IsNull maps a null product in the view to
            // 0, so that a null does not turn Not In into unknown for every row.
            szWhereViewMission += "Exists (Select * From viewSaisieTempsAssistee01 As Bua02 Where Bua02.NoEnregMis001 = Mis01.misNoEnreg) ";

            // Ajouter un 'and'
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereViewMission);
            szWhereViewMission += "Pro01.proNoEnregPrd Not In (Select IsNull(Bua03.NoEnregPrd001, 0) From viewSaisieTempsAssistee01 As Bua03 ";
            szWhereViewMission += "Where Bua03.NoEnregMis001 = Mis01.misNoEnreg) ";

            // Ajouter un 'and'
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            // szWhereViewMission starts empty, so its first AjoutAndSqlWhereFrm adds no leading
            // And. The And joining it to the main clause is added here instead.
            szQryWhere += szWhereViewMission;

            //-------------------------------
            // Si la requete est pour la table de production
            //-------------------------------
            if (bForInsertInTprArg)
            {
                // When the query feeds TempProduction, lines already inserted for this workstation
                // user and this preparation application are skipped. This prevents the same line
                // from being inserted twice. The closing parenthesis ends the Not In subquery.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "Pro01.proNoEnreg Not In (Select tpr_id_lig From TempProduction Where ";
                szQryWhere += "tprNoPoste = ";
                szQryWhere += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "tprCodeApplication = ";
                szQryWhere += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture, false);

                szQryWhere += ")";
            }

            return szQryWhere;
        }

        //----------------------------------------------------------------------------------------
        // Renvoyer la requete pour le tableau générique de la facturation
        // des activités non prévues (ANP)
        //----------------------------------------------------------------------------------------
        public string szRenvQryForTableauGeneriqueFacturationAnp(ref StruGridGenerForm strGridGenerFormArg, Boolean bMonthOnReglesArg, Boolean bForInsertInTprArg, Boolean bRechLibelleLigneTPArg, Boolean bQryForListeMissionsArg)
        {
            string szSql, szQryWhere;

            // In mission-list mode, Distinct returns one row per mission with the group, entity
            // and folder code that the valuation loop reads by name.
            szSql = "SELECT ";

            if (bQryForListeMissionsArg)
            {
                szSql += "Distinct Mis01.misNoEnreg";
                szSql += ", Mis01.grpCodeGroupe, Mis01.grpCodeEntite";
                szSql += ", Dos01.dosCodeDossier";
            }
            else
            {
                // proNoEnreg and misNoEnreg always come first. In TempProduction mode these two
                // are the only columns, so the Insert column list must match that order.
                szSql += "Pro01.proNoEnreg, Mis01.misNoEnreg";

                // Si la requete n'est pas pour la table de production
                if (!bForInsertInTprArg)
                {
                    szSql += ", Mis01.grpCodeGroupe, Mis01.grpCodeEntite, ";
                    szSql += "Dos01.dosNomDossier, Dos01.dosRaisonSociale, Dos01.dosCodeDossier, ";
                    szSql += "Mis01.micCodeMission, Mis01.misCodeMillesime, Mis01.micLibelleMission, ";
                    szSql += "Col01.colCodeCollabo, Col01.colNomCollabo, Mis01.grpNoEnregDos, ";
                    szSql += "Col02.colCodeCollabo As colCodeRspDossier, ";
                    szSql += "Col02.colNomCollabo As colNomRspDossier, ";
                    szSql += "Col03.colCodeCollabo As colCodeRspMission, ";
                    szSql += "Col03.colNomCollabo As colNomRspMission, ";
                    szSql += "Prd01.prdCodeProduit, Prd01.prdLibelleProduit, Prd01.prdNoEnreg, ";
                    szSql += "Pro01.proQuantiteForfaitActivite, ";
                    szSql += "Pro01.proDate, Pro01.proDateFacturationUlterieure, Pro01.proLibelle, ";
                    szSql += "Pro01.proNombre, Pro01.proPrixVenteTotal, Pro01.proLigneAFacturerAnp, Pro01.proJustificatifFM, ";
                    szSql += "Pro01.proNoEnregProTP, Pro01.proLigneNonFacturable, ";
                    szSql += "Pro01.proLigneFacturee, Pro01.proNonRevalorisable, ";
                    szSql += "Pro01.proForfaitActivite, ";
                    szSql += "Coa01.coaLibelleCommentaire, Caf01.cafCodeCategorie";
                }

                if (bRechLibelleLigneTPArg)
                {
                    // This fetches the label of the linked TP line. IsNull on both sides makes a
                    // line with no TP link match a Production row whose key is 0, if such a row
                    // exists.
                    szSql += ", (Select Pro03.proLibelle From Production As Pro03 Where ";
                    szSql += "IsNull(Pro03.proNoEnreg, 0) = IsNull(Pro01.proNoEnregProTP, 0)) ";
                    szSql += " As proLibelleLigneTP";
                }
            }

            szSql += " FROM viewMissions03 As Mis01 ";

            // The Inner Joins on Production, Dossiers and CategorieFamille are always present,
            // because the where clause refers to Pro01, Dos01 and Caf01 in every mode.
            szSql += "Inner Join Production As Pro01 On (Mis01.misNoEnreg = Pro01.proNoEnregMis) ";
            szSql += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) ";
            szSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Pro01.proNoEnregCaf) ";

            // Si la requete n'est pas pour la table de production
            if (!bForInsertInTprArg)
            {
                szSql += "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Pro01.proNoEnregCol) ";
                szSql += "Left Join Collaborateurs As Col02 ON (Dos01.dosResponsableDossier = Col02.colCodeCollabo)";
                szSql += "Left Join Collaborateurs As Col03 ON (Mis01.misResponsableMission = Col03.colCodeCollabo)";
                szSql += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Pro01.proNoEnregPrd) ";
                szSql += "Left Join ProduitTer As Pte01 On (Prd01.prdNoEnreg = Pte01.pteNoEnregPrd) ";
                szSql += "Left Join CommentaireTache As Coa01 ON (Coa01.coaNoEnreg = Pro01.proNoEnregCoa) ";
            }

            szQryWhere = szRenvQryWhereForTableauGeneriqueFacturationAnp(ref strGridGenerFormArg, bMonthOnReglesArg, bForInsertInTprArg, bRechLibelleLigneTPArg, bQryForListeMissionsArg);

            // S'il y a un critère where
            if (Strings.Len(szQryWhere) != 0)
            {
                szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
            }

            // The list of missions is not sorted. Its rows are only looped over for valuation, and
            // with Distinct the Order By columns would have to appear in the select list.
            if (!bQryForListeMissionsArg)
            {
                szSql += " ORDER BY Mis01.grpCodeGroupe, Dos01.dosNomDossier, Dos01.dosCodeDossier";
            }

            return szSql;
        }

        //----------------------------------------------------------------------------------------
        // Valorisation (via procédures stockées) d'une mission avec des ANP
        // à facturer
        //----------------------------------------------------------------------------------------
        void ValorisationProcStockeesSqlOneMission(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Instancier les classes
            TableDossierSuppl adoTableDossierSuppl = new TableDossierSuppl();
            TableDossiers adoTableDossiers = new TableDossiers();
            ClsValorisationProduction01 objValorisationProduction;

            string szCodeEntite;
            DateTime? vdDateDebutArg;
            int iAnneeDebut;
            int? vlNoEnregMis;
            string szSql;

            vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdValo, "misNoEnreg");
            szCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdValo, "grpCodeEntite");
            // When no valuation has been validated yet, valuation goes back 3 years. For example,
            // a preparation date of 31/05 gives a start date of 01/05 three years earlier.
            iAnneeDebut = 3;

            ArgumentsDAO.AffCompteurInFrmMain01("Valorisation de la mission " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregMis)));

            // Renseigner le dossier
            adoTableDossiers.vszDosCodeDossier = szCodeEntite;

            // Rechercher l'enregistrement des dossiers suppl
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strGridGenerFormArg.strArg, adoTableDossierSuppl, adoTableDossiers);

            // Tester si le table des dossiers suppl est à Null
            if (ClassesDAO.CopyLibrary.bTesteIsNull(adoTableDossierSuppl.vDopDateValidationValorisation))
            {
                // Affecter la date de début
                vdDateDebutArg = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture) - iAnneeDebut, ClassesDAO.CopyLibrary.lMoisDate(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture), 1);
            }
            else
            {
                // Affecter la date de début
                vdDateDebutArg = adoTableDossierSuppl.vDopDateValidationValorisation;
            }

            // ============================================
            // Renseigner les properties de la classe
            // ============================================
            objValorisationProduction = new ClsValorisationProduction01(ArgumentsDAO, ClassesDAO);
            objValorisationProduction.gszCodeEntiteArg = szCodeEntite;
            objValorisationProduction.gszCodeGrpeFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdValo, "grpCodeGroupe");
            objValorisationProduction.gszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdValo, "dosCodeDossier");
            // A null category and a null production line mean the whole mission is valued, across
            // every category, between the start date and the preparation date.
            objValorisationProduction.gszCodeCategorie = null;
            objValorisationProduction.gvlNoEnregMis = vlNoEnregMis;
            objValorisationProduction.gvlNoEnregPro = null;
            objValorisationProduction.gvDateDebut = vdDateDebutArg;
            objValorisationProduction.gvDateFin = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture;

            // Renseigner le traitement de la procédure stockée dans une requete sql
            szSql = objValorisationProduction.szExecProcGILancerValorisationProduction();

            // Lancer la procédure stockée de la valorisation
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            ArgumentsDAO.CacherFenFrmMain01();
        }

        //----------------------------------------------------------------------------------------
        // Valorisation (via procédures stockées) de la liste des missions avec des ANP
        // à facturer
        //----------------------------------------------------------------------------------------
        bool bValorisationProcStockeesSqlForAnpAndSaisieTP(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Returns true only when the mission list has at least one row. False tells the caller
            // that there is nothing to bill.
            bool bResult = false;
            string szQryMission;

            // Afficher le msg du status coala
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Valorisation en cours");

            // Ouvrir la base des données SqlServeur
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Renseigner la requete la liste des missions
            szQryMission = szRenvQryForTableauGeneriqueFacturationAnp(ref strGridGenerFormArg, false, false, false, true);

            // Ouvrir le recordset en readonly
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGridGenerFormArg.strFacturerAnp.rcdValo, szQryMission, strGridGenerFormArg.strArg);

            // Tester si la requete a des lignes
            if (strGridGenerFormArg.strFacturerAnp.rcdValo.RecordCount > 0)
            {
                // Positionner sur la 1ere ligne
                strGridGenerFormArg.strFacturerAnp.rcdValo.MoveFirst();

                // Init
                bool bEndLoop = false;
                // The loop below keeps rcdValo as the current mission, because the one-mission
                // method reads its fields directly from that recordset.
                bResult = true;

                // Parcourir les enregistrements du recordset
                while (!bEndLoop)
                {
                    // Tester si on est pas en fin de fichier
                    if (!strGridGenerFormArg.strFacturerAnp.rcdValo.EOF)
                    {
                        // The one-mission method hides the main window after each mission, and the
                        // next one shows its counter again.
                        ValorisationProcStockeesSqlOneMission(ref strGridGenerFormArg);

                        // Passer à la prochaine ligne
                        strGridGenerFormArg.strFacturerAnp.rcdValo.MoveNext();
                    }
                    else
                    {
                        bEndLoop = true;
                    }
                }
            }

            // Fermer le recordset
            strGridGenerFormArg.strFacturerAnp.rcdValo.Close();

            // Fermer les bases données du coala
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            // Cacher la fenêtre du msg frm main coala
            ArgumentsDAO.CacherFenFrmMain01();

            return bResult;
        }

        //----------------------------------------------------------------------------------------
        // Lancer la facturation des activités non-prévues (ANP) après une mise à jour
        // de l'état à partir de la saisie du temps
        //----------------------------------------------------------------------------------------
        void OuvrirFacturerActivitesNonPrevuesMajEtatWithStruGridGenerForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // 05/04/2023
            // Remplir les paramètres du budget de chaque collaborateur au niveau de la structure mutualisée 
            // du générateur par colonnes
            LoadCollaboAndDroitUtilisateurWithStruGridGenerForm(ref strGridGenerFormArg);

            // Renseigner le paramètre pour activer la vision des mois valorisés au niveau des lignes
            strGridGenerFormArg.strFacturerAnp.bMajEtatFromSaisieTemps = true;

            // Valorisation Hors Schema : en vue de sortie des données pour Outlook, CRM...
            // Fonction déléguée à une procédure stockée V12.30 02 2012
            if (!bValorisationProcStockeesSqlForAnpAndSaisieTP(ref strGridGenerFormArg))
            {
                // Instancier le message
                String szMsg = "Il n'existe pas de ligne de temps correspondant à des activités non prévues.";
                // Afficher le msg
                ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Sage Gestion Cabinet Experts");
                // Nothing is valued, so the billing form is not opened.
                return;
            }

            FrmFacturationAnp01 frmFacturationAnp01 = new FrmFacturationAnp01(ArgumentsDAO, ClassesDAO);
            frmFacturationAnp01.gbMajEtatFromSaisieTempsFrm = strGridGenerFormArg.strFacturerAnp.bMajEtatFromSaisieTemps;
            frmFacturationAnp01.gszCodeCollaboSaisieTPFrm = strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP;

            ClassesDAO.FacturationAnp01.RensFormFrmFacturationAnp01WithStruGridGenerForm(ref frmFacturationAnp01, ref strGridGenerFormArg);

            // Afficher la fenêtre et bloquer les autres fenêtres
            frmFacturationAnp01.ShowDialog();
        }

        //----------------------------------------------------------------------------------------
        // 05/04/2023
        // Charger les collaborateurs et les droits de l'utilisateur au niveau de la structure mutualisée
        // du générateur des colonnes
        // Pour effectuer la gestion des droits dans le cadre du budget des activités
        //----------------------------------------------------------------------------------------
        public void LoadCollaboAndDroitUtilisateurWithStruGridGenerForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            StruGestCollOnLoadForm strGestCollOnLoadForm = new StruGestCollOnLoadForm();
            // The collaborator rights go into strDroitsCollPriberel of the shared structure. The local
            // load structure is discarded after the call.
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strGridGenerFormArg.strArg, ref strGridGenerFormArg.strDroitsCollPriberel, ref strGestCollOnLoadForm, false);
        }

        //----------------------------------------------------------------------------------------
        // Point d'entrée : 27/12/2022
        // Lancer la facturation des activités non-prévues (ANP) avec une mise à jour de l'état 
        // à partir de la saisie du temps
        //----------------------------------------------------------------------------------------
        // Note : Le point d'entrée est utilisé à partir de la forme 'frmSaisieTempsActivite01' de façon à
        //        pouvoir facturer les activités non-prévues à partir de la forme 'frmSaisieTempsActivite01'
        //----------------------------------------------------------------------------------------
        public void LancerOuvrirFacturerActivitesNonPrevMajEtatSaisieTPWithStruArg(StruArg strArgArg)
        {
            // This entry point is used from time entry. The connected user is both the filter for
            // the mission manager and the workstation.
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            // Renseigner une structure simple pour identifier l'utilisateur
            ClassesDAO.FacturationAnp01.RensStruGridGenerFormForFacturationAnp(ref strArgArg, ref strGridGenerFormArg);

            // Renseigner la date de filtre de la période de prépa de la facturation
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());

            // Renseigner le code collabo du saisi du temps
            strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP = strGridGenerFormArg.strArg.GetUserIdCoalaFrm();

            // Lancer la facturation des activités non-prévues (ANP) avec une mise à jour de l'état 
            OuvrirFacturerActivitesNonPrevuesMajEtatWithStruGridGenerForm(ref strGridGenerFormArg);
        }

        //----------------------------------------------------------------------------------------
        // Point d'entrée : 27/12/2022
        // Lancer la facturation des activités non-prévues (ANP) avec une mise à jour de l'état 
        // à partir de la saisie du temps
        //----------------------------------------------------------------------------------------
        // Note : Le point d'entrée est utilisé à partir de la forme 'GestPlannCollaboPriberelLignes1Form' 
        // de façon à pouvoir facturer les activités non-prévues à partir d'un budget des activités
        //----------------------------------------------------------------------------------------
        public void LancerOuvrirFacturerActivitesNonPrevMajEtatSaisieTPWithStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // This entry point is used from an activity budget. It copies the user and the main
            // filter of the planning, but the mission manager comes from the budget collaborator,
            // not from the connected user.
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            // Initialiser la structure de StruGridGenerForm
            strGridGenerFormArg.Initialize();

            // Affecter les paramètres de la structure
            strGridGenerFormArg.strArg = strPlannCollPriberelArg.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = strPlannCollPriberelArg.strFiltrePrcp01;

            // Set pour le code pays
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            // Renseigner la date de filtre de la période de prépa de la facturation
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());

            // Renseigner le code collabo du saisi du temps
            strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP = strPlannCollPriberelArg.szCodeCollaboBua;

            // Lancer la facturation des activités non-prévues (ANP) avec une mise à jour de l'état 
            OuvrirFacturerActivitesNonPrevuesMajEtatWithStruGridGenerForm(ref strGridGenerFormArg);
        }
    }
}
