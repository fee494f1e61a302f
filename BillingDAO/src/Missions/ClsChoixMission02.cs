using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Classe utilisable pour le serveur et également pour la partie présentation.
    /// </summary>
    public class ClsChoixMission02
    {
        #region ARRAY_ET_VARIABLE_LOCALE
        /// <summary>
        /// Stocke les arguments dans une classe.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Classe de gestion de la technique de la base de données.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion
        #region ARRAY_ET_VARIABLES_DE_RESULTAT
        /// <summary>
        /// Mémorise un code d'une fonction 'changement dans' session du client pour un composant d'un formulaire.
        /// </summary>
        public bool gbModificationLibelleMissionOnCell;// 3
        /// <summary>
        /// Mémorise un code d'une fonction 'changement dans' session du client pour un composant d'un formulaire.
        /// </summary>
        public bool gbModificationNoEnregMisOnCell;// 4

        /// <summary>
        /// Variable pour le formulaire.
        /// </summary>
        public bool gbValiderResFrm;    // 1
        /// <summary>
        /// " > Variable de résultat," & _
        /// " > - N° d\'enregistrement de la mission sélectionnée.".
        /// Variable pour le formulaire.
        /// </summary>
        public int? gvlNoEnregMisPcdt;   // 2
        /// <summary>
        /// " > Variables de traitement," & _
        /// " > - Mémorisation libellé mission 'avant' + gbModificationLibelleMissionOnCell /Vue Mission et sélection d\'un libellé.".
        /// Variable pour le formulaire.
        /// </summary>     
        public string gszLibelleMissionPcdt;    // 5
        /// <summary>
        /// Mémorisation libellé mission 'après' + gbModificationLibelleMissionOnCell /Vue Mission et sélection d\'un libellé.
        /// Variable pour le formulaire.
        /// </summary>
        public string gszLibelleMissionSaisi;    // 6
        #endregion
        #region INSTANCE_DE_CLASSE
        /// <summary>
        /// Déclare un objet pour le formulaire.
        /// </summary>
        public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm;
        /// <summary>
        /// Déclare un objet pour le formulaire.
        /// </summary>
        public ClsChoixMission01 clsChoixMission01Frm;
        /// <summary>
        /// Déclare un objet pour le formulaire.
        /// </summary>
        public ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm;
        #endregion
        #region VARIABLES_DE_TRAITEMENT
        /// <summary>
        /// Nombre de missions retenues (1 si choix unique validé).
        /// </summary>
        public int glNbreMissSelectRetour;
        /// <summary>
        /// Indique si le test d'affichage entité / groupe / mission-millésime a déjà été effectué.
        /// </summary>
        private bool gbTesterAffEntGrpMisMil;
        /// <summary>
        /// Affichage de la colonne entité.
        /// </summary>
        public bool gbAffEntMisRetour;
        /// <summary>
        /// Affichage de la colonne groupe.
        /// </summary>
        public bool gbAffGrpMisRetour;
        /// <summary>
        /// Affichage des colonnes mission / millésime.
        /// </summary>
        public bool gbAffMisMilMisRetour;
        #endregion
        #region CLASS_NEW

        /// <summary>
        /// Constructeur de la classe ClsChoixMission02.
        /// </summary>
        public ClsChoixMission02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
            clsChoixMission01Frm = new ClsChoixMission01(ArgumentsDAO, ClassesDAO);
            clsDroitsPriberelFacturationVpdFrm = new ClsDroitsPriberelFacturation();
        }
        #endregion
        #region FONCTION
        /// <summary>
        /// Fonction d'accès à une base SQL SERVER spécifique pour la gestion commerciale.
        /// strPartQrySql sous requêtes insérées dans query.
        /// </summary>
        private string szRenvSubQryForMissionsDossierAndEntite(string szQryArg, string szNameTableArg)
        {
            // ==> Clauses dossiers.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryArg);

            // Every condition is joined with AND, so the mission rows are tied to the dossier
            // chosen in the options object. Calling this once per alias constrains Mis01 and Mis02
            // to the same dossier.
            szQryArg = szQryArg + szNameTableArg + ".misNoEnregDos = ";
            szQryArg += ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm);

            // ==> Clauses entités.
            if (clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.gEnumChoixDossierWithEntiteAndMission == EnumChoixDossierWithEntiteAndMission.WithNoEnregDosEntite)
            {
                // The entity filter applies only in WithNoEnregDosEntite mode. In any other mode
                // the missions of the whole dossier are compared, whatever the group.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryArg);

                szQryArg = szQryArg + szNameTableArg + ".grpNoEnregDos = ";
                szQryArg += ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm);
            }

            // ==> Clauses missions.
            return szQryArg;
        }

        /// <summary>
        /// Fonction d'accès à une base SQL SERVER spécifique pour la gestion commerciale.
        /// </summary>
        private void RechAffEntGrpMisMilForListeMission()
        {
            #region PARTIE_FUSION

            // The comparison runs only once per instance, because the flag is set at the end and
            // never reset here. Later calls reuse the three display flags even if the dossier
            // changes.
            if (!this.gbTesterAffEntGrpMisMil)
            {
                // Recherche des différences dans la table des missions d'un dossier par l'intermédiaire des missions sélectionnées.
                String wstrReqSpecif00;
                String wstrReqSpecif01;
                String wstrReqSpecif02;
                ADODB.Recordset wrstquFu = new ADODB.RecordsetClass();

                wstrReqSpecif02 = "";

                // All three flags are cleared before querying. A column is shown only when the
                // query proves a difference, and an empty result leaves every column hidden.
                this.gbAffEntMisRetour = false;
                this.gbAffGrpMisRetour = false;
                this.gbAffMisMilMisRetour = false;
                // Préparation de la requête spécifique.
                wstrReqSpecif02 = szRenvSubQryForMissionsDossierAndEntite(wstrReqSpecif02, "Mis01");
                // The same filters are applied to both aliases of the self-join, so both sides of
                // each pair come from the same filtered set of missions.
                wstrReqSpecif02 = szRenvSubQryForMissionsDossierAndEntite(wstrReqSpecif02, "Mis02");

                wstrReqSpecif02 = this.RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel(
                wstrReqSpecif02,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm,
                "Mis01");

                wstrReqSpecif02 = this.RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel(
                wstrReqSpecif02,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm,
                "Mis02");

                // Clauses 'jointures communes'.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref wstrReqSpecif02);
                // Pairs are formed only between missions that share a label. A column is needed
                // only when two missions with the same label differ on that field.
                wstrReqSpecif02 += "Mis02.micLibelleMission = Mis01.micLibelleMission ";

                // This FROM/WHERE tail is reused verbatim in the three branches of the UNION
                // below. Each branch then appends its own inequality test.
                wstrReqSpecif00 = " From viewMissions02 As Mis01, viewMissions02 As Mis02";
                wstrReqSpecif00 = wstrReqSpecif00 + Strings.Space(1) + "Where" + Strings.Space(1) + wstrReqSpecif02;

                // Ouvre la base de données.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                // Préparation de la requête.
                wstrReqSpecif01 = "Select Max(Qry001.NbreEnt01) As NbreEnt010";
                wstrReqSpecif01 += ", Max(Qry001.NbreGrp01) As NbreGrp010";
                wstrReqSpecif01 += ", Max(Qry001.NbreMisMil01) As NbreMisMil010";
                wstrReqSpecif01 += " From ";
                // Each UNION branch returns a row only if at least one pair differs on its field,
                // and puts a 1 in its own column. Max then yields 1 or 0 per column. For example,
                // two same-label missions with different group codes give NbreGrp010 = 1 and the
                // other two columns 0.
                wstrReqSpecif01 = wstrReqSpecif01 + "(Select 1 As NbreEnt01, 0 As NbreGrp01, 0 As NbreMisMil01 " + wstrReqSpecif00;
                wstrReqSpecif01 += " And Mis02.grpCodeEntite <> Mis01.grpCodeEntite Union ";
                wstrReqSpecif01 = wstrReqSpecif01 + "Select 0 As NbreEnt01, 1 As NbreGrp01, 0 As NbreMisMil01 " + wstrReqSpecif00;
                wstrReqSpecif01 += " And Mis02.grpCodeGroupe <> Mis01.grpCodeGroupe Union ";
                wstrReqSpecif01 = wstrReqSpecif01 + "Select 0 As NbreEnt01, 0 As NbreGrp01, 1 As NbreMisMil01 " + wstrReqSpecif00;
                wstrReqSpecif01 += " And Mis02.micCodeMission <> Mis01.micCodeMission) As Qry001";

                // Lancer une requête SQL (ADODB) d'ouverture du recordset.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(wrstquFu, wstrReqSpecif01, ArgumentsDAO.strArg);

                // An aggregate with no GROUP BY returns one row even when no pair matches. In that
                // case the Max values are NULL, and lNullZero turns them into 0, which keeps the
                // flags false.
                if (wrstquFu.RecordCount > 0)
                {
                    // Mission par missions.
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(wrstquFu, "NbreEnt010")) != 0)
                    {
                        this.gbAffEntMisRetour = true;
                    }

                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(wrstquFu, "NbreGrp010")) != 0)
                    {
                        this.gbAffGrpMisRetour = true;
                    }

                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(wrstquFu, "NbreMisMil010")) != 0)
                    {
                        this.gbAffMisMilMisRetour = true;
                    }
                }

                // Fermer la communication avec SQL Server.
                wrstquFu.Close();
                // The connection is closed only after the recordset has been closed, because the
                // recordset was read through it.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                this.gbTesterAffEntGrpMisMil = true;
            }
            #endregion
        }
        /// <summary>
        /// This returns only the FROM/WHERE part of a query. Each caller adds its own SELECT list,
        /// so the same tail can serve both the Count(*) query and the list query.
        /// </summary>
        private string szRenvQryForMissionLibCodeWithCodeDossier(String szLibelleSaisiArg)
        {
            string szRenvQryForMissionLibCodeWithCodeDossierRet = default(string);
            String wstrReqSpecif00;

            // Obligatoirement des missions a cet endroit pour les autres cas.
            wstrReqSpecif00 = " From viewMissions02 As Mis01";
            // The join goes through grpNoEnregDos, so the dossier name shown is the one of the
            // mission's group. The filter itself uses misNoEnregDos.
            wstrReqSpecif00 += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Mis01.grpNoEnregDos)";
            wstrReqSpecif00 += " Where Mis01.misNoEnregDos = ";
            wstrReqSpecif00 += ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm);

            // Code entité.
            if (clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.gEnumChoixDossierWithEntiteAndMission == EnumChoixDossierWithEntiteAndMission.WithNoEnregDosEntite)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref wstrReqSpecif00);

                wstrReqSpecif00 += "Mis01.grpNoEnregDos = ";
                wstrReqSpecif00 += ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm);
            }

            // Statuts différents.
            wstrReqSpecif00 = RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel(
            wstrReqSpecif00,
            clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm,
            clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm,
            clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm,
            clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm,
            clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm,
            "Mis01");

            // Soit vide on recherche tous les enregs, soit pas vide on commence. 
            if (ClassesDAO.CopyLibrary.szNullVide(szLibelleSaisiArg) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref wstrReqSpecif00);

                // The typed label is matched as a substring anywhere in the mission label. It goes
                // through szFormateChaineSQL because it is placed between literal quotes.
                wstrReqSpecif00 = wstrReqSpecif00 + "Mis01.micLibelleMission like '%" + ClassesDAO.Library.szFormateChaineSQL(szLibelleSaisiArg) + "%' ";
            }

            szRenvQryForMissionLibCodeWithCodeDossierRet = wstrReqSpecif00;

            return szRenvQryForMissionLibCodeWithCodeDossierRet;
        }

        /// <summary>
        /// Renvoie la requête de la ligne 'mission nulle' à placer en tête de la liste.
        /// </summary>  
        private String szQryMissionNulleForCtrl()
        {
            String szQryMissionNulleForCtrlRet = default(string);
            String wszReqSpecif00;

            // The column names and their order must match the SELECT list built in
            // RenvListeMissionWithCodeDossier, because UNION lines them up by position.
            wszReqSpecif00 = "Select NULL As misNoEnreg" +
                ", NULL As grpCodeEntite" +
                ", NULL As grpCodeGroupe" +
                ", NULL As dosNomDossier" +
                ", NULL As micCodeMission" +
                ", NULL As misCodeMillesime, " +
                    ClassesDAO.Library.szRenvChaineSQL("<Aucune>")
                + " As micLibelleMission" +
                " UNION ";

            // The string ends with UNION, so it must be placed in front of a complete SELECT and
            // not appended after one.
            szQryMissionNulleForCtrlRet = wszReqSpecif00;

            return szQryMissionNulleForCtrlRet;
        }




        /// <summary>
        /// Fonction appelée au moment où la zone 'Dossiers' est validée via la colonne du grille.
        /// </summary>       
        private void RenvListeMissionWithCodeDossier()
        {
            String wstrReqSpecif00;
            String wstrReqSpecif01;
            String wstrReqSpecif02;
            Int32 wlngNbreMissWithChxCrit = 0;
            String wstrNameChpNbreMiss;
            Int32 wlngNoEnregCurrentMis;
            Boolean wbExistRetenueChoixUniqu = false;
            Boolean wbChoixViaDialogue = false;

            // One alias name is shared by the count queries and the misNoEnreg query, because
            // bRechCountEnregInTable reads the single value by this name.
            wstrNameChpNbreMiss = "NbreMiss0001";
            wlngNoEnregCurrentMis = 0;
            wlngNbreMissWithChxCrit = 0;
            // Reset before any lookup, so that 0 means no mission was kept when the label is empty
            // or the dialog is cancelled.
            glNbreMissSelectRetour = 0;

            // Dans les deux cas forme spécifique à la sélection en sus.
            wstrReqSpecif00 = "Select Mis01.misNoEnreg, Mis01.grpCodeEntite, Mis01.grpCodeGroupe, ";
            wstrReqSpecif00 += "Dos02.dosNomDossier, ";
            wstrReqSpecif00 += "Mis01.micCodeMission, Mis01.misCodeMillesime, Mis01.micLibelleMission ";

            // Renvoi la requête 'générique' de sélection des miss000 en fonction du 'code du dossier'.
            wstrReqSpecif01 = szRenvQryForMissionLibCodeWithCodeDossier(gszLibelleMissionSaisi);

            // With an empty label nothing is searched and no mission is kept. Callers see
            // glNbreMissSelectRetour = 0.
            if (ClassesDAO.CopyLibrary.szNullVide(gszLibelleMissionSaisi) != "")
            {
                // Ouvrir la base de données.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                // Préparation de la requête de test du nbre de sélection.
                wstrReqSpecif02 = "Select Count(*) As " + wstrNameChpNbreMiss + wstrReqSpecif01;
                // Test les enreg à partir d'un recordset.
                ClassesDAO.RechEnregTables.bRechCountEnregInTable(ArgumentsDAO.strArg, wstrReqSpecif02, wstrNameChpNbreMiss, ref wlngNbreMissWithChxCrit);
                // Fermer la communication avec SQL Server.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                // A single match is taken without showing a dialog. Its record number is fetched
                // later from the same filter, because wlngNoEnregCurrentMis is still 0 at that
                // point.
                if (wlngNbreMissWithChxCrit == 1)
                {
                    wbExistRetenueChoixUniqu = true;
                }
                else
                {
                    if (wlngNbreMissWithChxCrit == 0)
                    {
                        // When nothing matches the typed text, the label filter is dropped. The
                        // count and the dialog then cover every allowed mission of the dossier.
                        wstrReqSpecif01 = szRenvQryForMissionLibCodeWithCodeDossier(null);
                    }

                    // Ouvrir la base de données.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                    // Préparation de la requête de test du nbre de sélection.
                    wstrReqSpecif02 = "Select Count(*) As " + wstrNameChpNbreMiss + wstrReqSpecif01;
                    // Test les enreg à partir d'un recordset.
                    ClassesDAO.RechEnregTables.bRechCountEnregInTable(ArgumentsDAO.strArg, wstrReqSpecif02, wstrNameChpNbreMiss, ref wlngNbreMissWithChxCrit);
                    // Fermer la communication avec SQL Server.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    // After the label filter is dropped, a dossier with only one allowed mission
                    // is taken directly. The same applies when the label matches several missions
                    // but the second count finds 1.
                    if (wlngNbreMissWithChxCrit == 1)
                    {
                        wbExistRetenueChoixUniqu = true;
                    }
                    else
                    {
                        // Affichage de la sélection.
                        FrmChoixMission02 wClsChoixMission02Frm = new FrmChoixMission02(ArgumentsDAO, ClassesDAO);

                        // Renvoi l'affectation des variables 'gbAffEntMisRetour', 'gbAffGrpMisRetour' à l'écran de validation.
                        this.RechAffEntGrpMisMilForListeMission();

                        // The ORDER BY must come last. With the optional null row, the statement
                        // becomes "null row UNION sorted select", and the ORDER BY then sorts the
                        // whole union, so the '<Aucune>' row is sorted with the others.
                        wstrReqSpecif02 = wstrReqSpecif00;
                        wstrReqSpecif02 += wstrReqSpecif01;
                        wstrReqSpecif02 += " Order By Mis01.micLibelleMission, Mis01.grpCodeEntite, Mis01.grpCodeGroupe, ";
                        wstrReqSpecif02 += "Mis01.micCodeMission, Mis01.misCodeMillesime";

                        if (clsChoixMissionVpd01Frm.gbWithMissionNullVpdFrm)
                        {
                            // The '<Aucune>' row is added only when a null mission is allowed. It
                            // is never added on the automatic single-match paths.
                            wstrReqSpecif02 = szQryMissionNulleForCtrl() + wstrReqSpecif02;
                        }

                        wClsChoixMission02Frm.gszQryForMissionsVpdFrm = wstrReqSpecif02;

                        // gbAffEntMisRetour /gbAffGrpMisRetour.
                        wClsChoixMission02Frm.gbAffEntMisRetour = this.gbAffEntMisRetour;
                        wClsChoixMission02Frm.gbAffGrpMisRetour = this.gbAffGrpMisRetour;
                        wClsChoixMission02Frm.gbChoixMissionObligatoireVpdFrm = clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm;

                        wClsChoixMission02Frm.ShowDialog();

                        // If the dialog is closed without validating, nothing is kept and
                        // glNbreMissSelectRetour stays 0.
                        if (wClsChoixMission02Frm.gbValiderResFrm)
                        {
                            // Variables de résultats, seulement dans ce contexte.
                            wlngNoEnregCurrentMis = ClassesDAO.CopyLibrary.lNullZero(wClsChoixMission02Frm.gvlNoEnregMisResFrm);
                            // A validated null row gives 0 through lNullZero. The later block keeps
                            // that 0 as the choice and does not look it up again.
                            wbChoixViaDialogue = true;
                            wbExistRetenueChoixUniqu = true;
                        }
                    }
                }
            }

            // En sortie commet les infos de l'enreg choisi.
            if (wbExistRetenueChoixUniqu)
            {
                // Ouvrir la base de données.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

                // 0 here means the mission came from a count of 1. The record number is read back
                // with the same filter, which returns exactly one row.
                if (wlngNoEnregCurrentMis == 0 && !wbChoixViaDialogue)
                {
                    // Préparation de la requête de test du nbre de sélection.
                    wstrReqSpecif02 = "Select misNoEnreg As " + wstrNameChpNbreMiss + wstrReqSpecif01;

                    // Test les enreg à partir d'un recordset.
                    ClassesDAO.RechEnregTables.bRechCountEnregInTable(ArgumentsDAO.strArg, wstrReqSpecif02, wstrNameChpNbreMiss, ref wlngNoEnregCurrentMis);
                }

                // The chosen number is stored before the details are loaded, because
                // LoadElementsResFrmWithNoEnregMis runs while the connection opened above is still
                // in use.
                clsChoixMission01Frm.strMis.vlMisNoEnreg = wlngNoEnregCurrentMis;

                clsChoixMission01Frm.LoadElementsResFrmWithNoEnregMis();

                // Fermer la communication avec SQL Server.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                glNbreMissSelectRetour = 1;
            }
        }

        /// <summary>
        /// Fonction appelée au moment où la zone 'Missions' est validée via la colonne du grille.
        /// </summary> 
        public void AfterCellValidatedLibelleMissionOnGrid()
        {
            // Nothing happens without a dossier. A null dossier number counts as 0.
            if (ClassesDAO.CopyLibrary.lNullZero(clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm) != 0)
            {
                // The lookup runs only when the label has actually changed. Null and empty strings
                // are treated as equal, so clearing an empty cell does not trigger a search.
                if (ClassesDAO.CopyLibrary.szNullVide(gszLibelleMissionPcdt) != ClassesDAO.CopyLibrary.szNullVide(gszLibelleMissionSaisi))
                {
                    this.gbModificationLibelleMissionOnCell = true;

                    // Lance l'interrogation avec impact possible sur le rés.
                    this.RenvListeMissionWithCodeDossier();

                    // Retenue choix unique validé.
                    if (this.glNbreMissSelectRetour == 1)
                    {
                        // gbValiderResFrm is set on every validated change.
                        // gbModificationNoEnregMisOnCell is raised only when the record number
                        // differs from the previous one, and neither flag is cleared here.
                        this.gbValiderResFrm = true;

                        // Exécution commune a partir d'ici.
                        if (ClassesDAO.CopyLibrary.lNullZero(clsChoixMission01Frm.strMis.vlMisNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregMisPcdt))
                        {
                            this.gbModificationNoEnregMisOnCell = true;
                        }
                    }
                    else
                    {
                        // Sinon on maintient sur le code.
                        this.gbValiderResFrm = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fonction expérimentale.
        /// </summary> 
        private void RechInBaseOneMissionWithNewDossierAndOldMission()
        {
            String wstrReqSpecif00;
            String wstrReqSpecif01;
            String wstrReqSpecif02;
            Int32 wlngNoEnregMisRetenu = 0;

            // Ouvrir la base de données.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            // Effectue la recherche de la mission avec le groupe, le dossier, le code mission et le millésime.
            if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithNoEnregGrpDosMicMim(
                ArgumentsDAO.strArg,
                this.clsChoixMission01Frm.strMis,
                this.clsChoixMission01Frm.strMia,
                this.clsChoixMission01Frm.strGrp,
                this.clsChoixMission01Frm.strMic,
                this.clsChoixMission01Frm.strMim,
                this.clsChoixMission01Frm.strDosDossier))
            {
                // The lookup by group, code, vintage and dossier found the mission, so no count
                // fallback is needed.
                this.glNbreMissSelectRetour = 1;
                this.clsChoixMission01Frm.LoadElementsResFrmWithNoEnregMis();
            }
            else
            {
                // Fallback: if the dossier has exactly one allowed mission, that mission is taken.
                // Otherwise nothing is kept.
                wstrReqSpecif00 = " From Missions As Mis01 Where Mis01.misNoEnregDos = ";
                wstrReqSpecif00 += ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm);

                // Prise en compte du verr / cloture etc.
                wstrReqSpecif00 = RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel(
                wstrReqSpecif00,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm,
                clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm,
                "Mis01");

                // Recherche si miss unique.
                wstrReqSpecif01 = "NbreAct0001";
                // The same variable receives the count first and then the record number, so the
                // test against 1 must run before the second query.
                wstrReqSpecif02 = "Select count(*) As " + wstrReqSpecif01 + wstrReqSpecif00;

                // Test les enreg à partir d'un recordset.
                ClassesDAO.RechEnregTables.bRechCountEnregInTable(ArgumentsDAO.strArg, wstrReqSpecif02, wstrReqSpecif01, ref wlngNoEnregMisRetenu);

                // Un seul enreg.
                if (wlngNoEnregMisRetenu == 1)
                {
                    wstrReqSpecif02 = "Select misNoEnreg As " + wstrReqSpecif01 + wstrReqSpecif00;

                    // Test les enreg à partir d'un recordset.
                    ClassesDAO.RechEnregTables.bRechCountEnregInTable(ArgumentsDAO.strArg, wstrReqSpecif02, wstrReqSpecif01, ref wlngNoEnregMisRetenu);

                    this.clsChoixMission01Frm.strMis.vlMisNoEnreg = wlngNoEnregMisRetenu;
                    this.clsChoixMission01Frm.LoadElementsResFrmWithNoEnregMis();
                    this.glNbreMissSelectRetour = 1;
                }
            }

            // Fermer la communication avec SQL Server.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        /// <summary>
        /// Fonction pour le formulaire FrmChoixMission01.     
        /// </summary>
        public void RechOneMissionWithNewDossierAndOldMission()
        {
            // Reset before the lookup, so that a failed search leaves 0.
            glNbreMissSelectRetour = 0;

            // The previous result is cleared before the new context keys are copied in. Clearing
            // after copying would erase them.
            clsChoixMission01Frm.RazElementsForResultat();

            // Renseigne les contextes champs.
            clsChoixMission01Frm.strGrp.vlGrpNoEnreg = clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm;
            clsChoixMission01Frm.strMic.vlMicNoEnreg = clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm;
            clsChoixMission01Frm.strMim.vlMimNoEnreg = clsChoixMissionVpd01Frm.vlNoEnregMimChoixMissVpdFrm;
            clsChoixMission01Frm.strDosDossier.vlDosNoEnreg = clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm;

            this.RechInBaseOneMissionWithNewDossierAndOldMission();

            return;
        }
        #endregion
        
    }
}
