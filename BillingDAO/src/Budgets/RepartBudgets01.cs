/*
 * Checks and launches budget distribution for a single mission or a single billing model, and
 * switches whether leave periods are counted in a mission's budget. The public entry points that
 * take a StruArg or StruModeleBudget fill a StruRecondPriberel. That structure then carries the
 * mission number, the message suffix and the result flags through the worker methods by reference.
 * The workers open the BaseGI connection, run their checks or updates, and close it before showing
 * any distribution form. The blocking checks stop at the first table that reports planning,
 * carried-over planning or alerts for the mission, and show a message. Separate helpers build a
 * tca WHERE clause, a percentage help text and a percentage total check that sets the distribution
 * flag.
 */
using System;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Keeps the caller's ArgumentsDAO and ClassesDAO pair and hands that same pair to every
    /// distribution form it opens.
    /// </summary>
    public class RepartBudgets01
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO
        {
            get; set;
        }

        private BillingDAO.Libraries.ClassesDAO ClassesDAO
        {
            get; set;
        }

        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables
        {
            get; set;
        }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01
        {
            get; set;
        }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01
        {
            get; set;
        }

        private DataGridView01 DataGridView01
        {
            get; set;
        }

        /// <summary>
        /// Both arguments are stored as given and nothing checks them for null; every later call
        /// through ClassesDAO depends on it being set. Three helpers receive the same pair, while
        /// RazStructTables is built without arguments.
        /// </summary>
        public RepartBudgets01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Modifie la prise en compte des congés sur la période du budget.
        /// </summary>
        /// <param name="strRecondPriberelArg"></param>
        public bool bModifPriseEnCompteCongesPossible(ref StruRecondPriberel strRecondPriberelArg)
        {
            // This method never opens or closes the database itself, so the caller must already
            // hold an open connection. It runs up to four Count(*) lookups on the old mission
            // number in a fixed order: detailed planning, global planning, carried-over planning,
            // then unplanned alerts. The first lookup that returns true shows a dialog and sets
            // bRenv to false, which skips every later lookup, so at most one dialog appears. It
            // returns true only when no lookup returned true.
            string szSql, szZone, szMess;
            int iNbre = 0;

            bool bRenv = true;

            //debut...
            szZone = "NbrePriberel0012";
            // Shared prefix. Exactly one table-specific ending and the caller's szMessSuppl get
            // appended, because the later checks only run while bRenv is still true.
            szMess = "Des lignes de budget de cette mission ont été ";
            //-------------------------------------------------------------
            szSql = "Select Count(*) As " + szZone + " From TachesCollaborateurs Where tacNoEnregMis = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);

            if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondPriberelArg.strArg, szSql, szZone, ref iNbre))
            {
                szMess += "affectées dans le planning détaillé du collaborateur" + "\r\n";
                szMess += strRecondPriberelArg.szMessSuppl;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                bRenv = false;
            }


            if (bRenv)
            {
                //-------------------------------------------------------------
                szSql = "Select Count(*) As " + szZone + " From TachesCollaborateursGlobal Where tagNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);

                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondPriberelArg.strArg, szSql, szZone, ref iNbre))
                {
                    szMess += "affectées dans le planning global du collaborateur" + "\r\n";
                    szMess += strRecondPriberelArg.szMessSuppl;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                    bRenv = false;
                }
            }


            if (bRenv)
            {
                //-------------------------------------------------------------
                szSql = "Select Count(*) As " + szZone + " From PlanningActiviteModif Where pamNoEnregBua In ";
                szSql += "(Select buaNoEnreg From BudgetsActivites Where buaNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);
                szSql += ")";

                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondPriberelArg.strArg, szSql, szZone, ref iNbre))
                {
                    szMess += "reportées sur un mois ou un autre collaborateur" + "\r\n";
                    szMess += strRecondPriberelArg.szMessSuppl;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                    bRenv = false;
                }
            }


            if (bRenv)
            {
                //-------------------------------------------------------------
                szSql = "Select Count(*) As " + szZone + " From AlertesNonPlanifiees Where anpNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);

                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondPriberelArg.strArg, szSql, szZone, ref iNbre))
                {
                    szMess += "modifiées dans les alertes non planifiées." + "\r\n";
                    szMess += strRecondPriberelArg.szMessSuppl;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                    bRenv = false;
                }
            }

            return bRenv;
        }

        /// <summary>
        /// Lance la modification de la prise en compte des congés d'une mission.
        /// </summary>
        /// <param name="strRecondPriberelArg"></param>
        public void LancerModifPriseEnComptePeriodeCongesOneMissionWithStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Cleared first so that callers see false whenever the check below refuses the change.
            // It only becomes true once an update statement has been issued on one of the two
            // branches.
            strRecondPriberelArg.bUpdatePriseEnComptePeriodeCongesForPriberel = false;

            // The connection opened here is closed at the end of the method, after either branch.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg,
                                                         3,
                                                         EnumBaseOpened.BaseGI);

            // Counting leave periods moves data, so it is allowed only when
            // bModifPriseEnCompteCongesPossible finds nothing blocking. Switching leave off runs
            // no check at all.
            if (strRecondPriberelArg.bPriseEnComptePeriodeCongesForPriberel)
            {
                //A savoir qu'ici strRecondPriberelArg.bUpdatePriseEnComptePeriodeCongesForPriberel forcement = False

                strRecondPriberelArg.szMessSuppl = "Impossible de prendre en compte les périodes de congés";

                if (bModifPriseEnCompteCongesPossible(ref strRecondPriberelArg))
                {
                    string szSql;
                    // The stored procedure receives the current user id followed by the old
                    // mission number.
                    szSql = "EXECUTE procGIDeplacerDatasBagWithCongesPayes ";
                    szSql += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                    szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql,
                                                       strRecondPriberelArg.strArg.strTbaSql,
                                                       EnumAffDialogException.Yes,
                                                       EnumEndPrgException.No,
                                                       EnumQUOTED_IDENTIFIER.No);

                    strRecondPriberelArg.bUpdatePriseEnComptePeriodeCongesForPriberel = true;
                }
            }
            else
            {
                string szSql;
                szSql = "Update MissionAutre Set miaBudgetPriseEnCompteCongesPayesAllMonth = ";
                // The column is written with the integer form of false. Turning leave off
                // therefore only resets this flag on the mission's MissionAutre row and moves no
                // planning data.
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                szSql += " Where miaNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql,
                                                   strRecondPriberelArg.strArg.strTbaSql,
                                                   EnumAffDialogException.Yes,
                                                   EnumEndPrgException.No,
                                                   EnumQUOTED_IDENTIFIER.No);

                strRecondPriberelArg.bUpdatePriseEnComptePeriodeCongesForPriberel = true;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Lance la répartition du budget pour une mission de façon à proposer une fenêtre en fonction du type de gestion du budget.
        /// </summary>
        /// <param name="strRecondPriberelArg"></param>
        public void LancerRepartBudgetOneMissionWithStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Empty buffers filled by the mission lookup. strTableMissions also supplies the
            // budget management type that selects the form.
            TableMissions strTableMissions = new TableMissions();
            TableMissionAutre strTableMissionAutre = new TableMissionAutre();
            TableMissionCode strTableMissionCode = new TableMissionCode();
            TableMissionMillesime strTableMissionMillesime = new TableMissionMillesime();
            TableMissionLibelle strTableMissionLibelle = new TableMissionLibelle();

            string szMess;
            bool bValidForm = true;


            //Debut...
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg,
                                                         3,
                                                         EnumBaseOpened.BaseGI);

            strRecondPriberelArg.szMessSuppl = "Impossible d'ouvrir la fenêtre de répartition";


            // Reuses the leave-change check: a mission that already has detailed, global,
            // carried-over or alerted planning cannot open the distribution form.
            bValidForm = bModifPriseEnCompteCongesPossible(ref strRecondPriberelArg);


            if (bValidForm)
            {
                // The lookup is keyed on vlNoEnregMisOld, while the form receives
                // vlNoEnregMisForBudgetsTempsMissionsDossier. LancerRepartBudgetOneMission fills
                // both with the same number.
                strTableMissions.vlMisNoEnreg = strRecondPriberelArg.vlNoEnregMisOld;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strRecondPriberelArg.strArg,
                                                                    strTableMissions,
                                                                    strTableMissionAutre,
                                                                    strTableMissionCode,
                                                                    strTableMissionMillesime))
                {
                    szMess = "Erreur : recherche de la mission impossible." + "\r\n";
                    szMess += strRecondPriberelArg.szMessSuppl + "\r\n";
                    szMess += "Relancer le traitement";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                    bValidForm = false;
                }
                else if (ClassesDAO.CopyLibrary.lNullZero(strTableMissionAutre.vlMiaNombreMinutesTotalesBudgetRepartition) == 0)
                {
                    szMess = "Renseigner la zone 'Nombre d'heures total du budget'." + "\r\n";
                    szMess += strRecondPriberelArg.szMessSuppl;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                    bValidForm = false;
                }
            }

            //Fermer Sql
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

            // The connection was closed just above, so the modal forms open while this method
            // holds no connection.
            if (bValidForm)
            {
                // "PRIBEREL_SANS" and any unknown type open nothing, and bEffectuerRepartition then
                // keeps its previous value.
                switch (strTableMissions.vszMisTypeGestionBudgetMission)
                {
                    // Detailed management opens FrmRepartBudget01 with the dossier code and the
                    // mission number and with no model code. Once the dialog closes, the form's
                    // result is copied into bEffectuerRepartition.
                    case "PRIBEREL_DETAILLE":
                        FrmRepartBudget01 formRepartBudget01 = new FrmRepartBudget01(
                                                                     this.ArgumentsDAO,
                                                                     this.ClassesDAO);

                        formRepartBudget01.gvszCodeDossierForRepartPriberelFrm = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
                        formRepartBudget01.gvszCodeModeleForRepartPriberelFrm = null;
                        formRepartBudget01.gvlNoEnregMissionFrm = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
                        formRepartBudget01.gvszTypeTraitementRepartFrm = "REPART_MIS_DETAILLE";
                        formRepartBudget01.gszTypeTraitement = "REPART_PRIBEREL_ONE_MISS";
                        formRepartBudget01.ShowDialog();

                        strRecondPriberelArg.bEffectuerRepartition = formRepartBudget01.gbEffectuerRepartitionResFrm;
                        break;

                    // Global management opens FrmRepartBudget03 with the same inputs, but with the
                    // REPART_MIS_GLOBAL treatment type.
                    case "PRIBEREL_GLOBAL":
                        FrmRepartBudget03 formRepartBudget03 = new FrmRepartBudget03(
                                                                     this.ArgumentsDAO,
                                                                     this.ClassesDAO);

                        formRepartBudget03.gvszCodeDossierForRepartPriberelFrm = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
                        formRepartBudget03.gvszCodeModeleForRepartPriberelFrm = null;
                        formRepartBudget03.gvlNoEnregMissionFrm = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
                        formRepartBudget03.gvszTypeTraitementRepartFrm = "REPART_MIS_GLOBAL";
                        formRepartBudget03.gszTypeTraitement = "REPART_PRIBEREL_ONE_MISS";
                        formRepartBudget03.ShowDialog();

                        strRecondPriberelArg.bEffectuerRepartition = formRepartBudget03.gbEffectuerRepartitionResFrm;
                        break;

                    case "PRIBEREL_SANS":
                        break;
                }
            }
        }

        /// <summary>
        /// Lance la répartition du budget pour un modèle de façon à proposer une fenêtre en fonction du type de gestion du budget.
        /// </summary>>
        /// <param name="strModeleBudgetArg"></param>
        public void LancerRepartBudgetOneModeleWithStruModeleBudget(ref StruModeleBudget strModeleBudgetArg,
                                                   ref StruGestionModele strGestionModeleArg)
        {
            // The model path builds its own StruRecondPriberel from the model arguments instead of
            // receiving one from the caller.
            StruRecondPriberel strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            TableModPlanFact strTableModPlanFact = new TableModPlanFact();

            string szMess;
            bool bValidForm = true;

            //Debut...
            strModeleBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeModeleForRepartPriberelFrm = strGestionModeleArg.strMof.vszMofCodeModele;

            strRecondPriberelArg.Initialize();   //Par précaution.

            strRecondPriberelArg.strArg = strModeleBudgetArg.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = strModeleBudgetArg.strFiltrePrcp01;

            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            // On this path szCodeDossierOrModele holds the model code. It keys the ModPlanFact
            // lookup and is passed to the form as the model code.
            strRecondPriberelArg.szCodeDossierOrModele = strGestionModeleArg.strMof.vszMofCodeModele;


            strRecondPriberelArg.szMessSuppl = "Impossible d'ouvrir la fenêtre de répartition";

            // Unlike the mission path, no planning check runs here; the connection serves only the
            // model lookup.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg,
                                                         3,
                                                         EnumBaseOpened.BaseGI);




            strTableModPlanFact.vszMofCodeModele = strRecondPriberelArg.szCodeDossierOrModele;
            if (!ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondPriberelArg.strArg, strTableModPlanFact))
            {
                szMess = "Erreur : recherche du modèle impossible." + "\r\n";
                szMess += strRecondPriberelArg.szMessSuppl + "\r\n";
                szMess += "Relancer le traitement";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                bValidForm = false;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strTableModPlanFact.vlMofNombreMinutesTotalesBudgetRepartition) == 0)
            {
                szMess = "Renseigner la zone 'Nombre d'heures total du budget'." + "\r\n";
                szMess += strRecondPriberelArg.szMessSuppl;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                bValidForm = false;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strTableModPlanFact.vlMofDureeBudgetMois) == 0)
            {
                szMess = "Renseigner la zone 'Durée modèle pour les budgets (mois)'." + "\r\n";
                szMess += strRecondPriberelArg.szMessSuppl;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                bValidForm = false;
            }

            //Fermer Sql
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

            if (bValidForm)
            {
                // A model opens the same two forms as a mission, but with dossier and mission set
                // to null, the model code filled in, and a REPART_MOD_* treatment type.
                // PRIBEREL_SANS or an unknown type opens nothing.
                switch (strTableModPlanFact.vszMofTypeGestionBudgetMission)
                {
                    case "PRIBEREL_DETAILLE":
                        FrmRepartBudget01 formRepartBudget01 = new FrmRepartBudget01(
                                                                     this.ArgumentsDAO,
                                                                     this.ClassesDAO);

                        formRepartBudget01.gvszCodeDossierForRepartPriberelFrm = null;
                        formRepartBudget01.gvszCodeModeleForRepartPriberelFrm = strRecondPriberelArg.szCodeDossierOrModele;
                        formRepartBudget01.gvlNoEnregMissionFrm = null;
                        formRepartBudget01.gvszTypeTraitementRepartFrm = "REPART_MOD_DETAILLE";
                        formRepartBudget01.gszTypeTraitement = "REPART_PRIBEREL_ONE_MODELE";
                        formRepartBudget01.ShowDialog();

                        strRecondPriberelArg.bEffectuerRepartition = formRepartBudget01.gbEffectuerRepartitionResFrm;
                        break;

                    case "PRIBEREL_GLOBAL":
                        FrmRepartBudget03 formRepartBudget03 = new FrmRepartBudget03(
                                                                     this.ArgumentsDAO,
                                                                     this.ClassesDAO);

                        formRepartBudget03.gvszCodeDossierForRepartPriberelFrm = null;
                        formRepartBudget03.gvszCodeModeleForRepartPriberelFrm = strRecondPriberelArg.szCodeDossierOrModele;
                        formRepartBudget03.gvlNoEnregMissionFrm = null;
                        formRepartBudget03.gvszTypeTraitementRepartFrm = "REPART_MOD_GLOBAL";
                        formRepartBudget03.gszTypeTraitement = "REPART_PRIBEREL_ONE_MODELE";
                        formRepartBudget03.ShowDialog();

                        strRecondPriberelArg.bEffectuerRepartition = formRepartBudget03.gbEffectuerRepartitionResFrm;

                        break;

                    case "PRIBEREL_SANS":
                        break;
                }
            }
        }

        /// <summary>
        /// Lance la répartition du budget pour une mission.
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerRepartBudgetOneMission(StruArg strArgArg)
        {
            // Builds the working structure from the caller's StruArg. The filters are filled from
            // it, then the current filter's mission becomes both the mission that is checked and
            // the mission passed to the form, and its dossier becomes the form's dossier.
            StruRecondPriberel strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = strArgArg;
            strRecondPriberelArg.RensStruFiltrePrcp01(strRecondPriberelArg.strArg);
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            strRecondPriberelArg.vlNoEnregMisOld = strRecondPriberelArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;
            strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;


            LancerRepartBudgetOneMissionWithStruRecondPriberel(ref strRecondPriberelArg);
        }

        /// <summary>
        /// Event handler that attaches a balloon tooltip to the control that raised the event. The
        /// sender must be a Control, otherwise the cast throws InvalidCastException. A new ToolTip
        /// is created on every call, and its AutomaticDelay of 150 milliseconds sets the related
        /// show and hide delays.
        /// </summary>
        public void infoBulleEnregistrerLignesTableauRepartPriberelOneMission(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            var objControl = (System.Windows.Forms.Control)sender;
            
            toolTip1.ToolTipTitle = "Enregistrer le tableau et effectue la répartition du budget";
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;
            var szMessage = "Enregistrer toutes les lignes du tableau";

            toolTip1.SetToolTip(objControl, szMessage);
        }

        public string szRenvQryWhereForTcaWithStruRecondPriberel(ref StruArg strArgArg,
                                                            string szCodeAppliArg,
                                                            string szCodeDossierOrModeleArg,
                                                            int? vlNoEnregMisArg)
        {
            string szRenv;


            // The clause starts with a leading space so it can be appended right after a table
            // name. It always filters on the current user's id and the application code. The
            // dossier or model code is added only when it is not empty, and the mission only when
            // the number is not zero. For example, an empty code and a null mission give just the
            // two base conditions. strArgArg is passed by ref but only read.
            szRenv = " Where tcaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szRenv += " And tcaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, false);

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeDossierOrModeleArg)) != 0)
            {
                szRenv += " And tcaCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierOrModeleArg, false);
            }

            if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregMisArg) != 0)
            {
                szRenv += " And tcaNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, false);
            }

            return szRenv;
        }

        /// <summary>
        /// Lance la modification de la prise en compte des congés d'une mission.
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerModifPriseEnComptePeriodeCongesOneMissionWithStruArg(StruArg strArgArg)
        {
            // Same setup as LancerRepartBudgetOneMission, except that the leave flag is taken from
            // the filter's strRemplirTba. The dossier and form mission fields are not filled,
            // because the leave change only uses the old mission number.
            StruRecondPriberel strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelArg.Initialize();   //Par précaution.
            strRecondPriberelArg.strArg = strArgArg;
            strRecondPriberelArg.RensStruFiltrePrcp01(strRecondPriberelArg.strArg);
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            strRecondPriberelArg.vlNoEnregMisOld = strRecondPriberelArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;
            strRecondPriberelArg.bPriseEnComptePeriodeCongesForPriberel = strRecondPriberelArg.strFiltrePrcp01.strRemplirTba.bPriseEnComptePeriodeCongesForPriberelFrm;


            LancerModifPriseEnComptePeriodeCongesOneMissionWithStruRecondPriberel(ref strRecondPriberelArg);
        }

        /// <summary>
        /// Renvoi le message d'aide pour  le contrôle du pourcentage de répartition du budget.
        /// </summary>
        /// <param name="strRecondPriberelArg"></param>
        /// <returns></returns>
        public string szRenvAideForRepartititionBudgetPourcentage(ref StruRecondPriberel strRecondPriberelArg)
        {
            string szRenv;
            string szMissionModeleTypeEnreg;
            bool bTypeMission = false;

            // --------------- debut ------------------------
            szRenv = "Lors de l'enregistrement du tableau, le total du pourcentage de répartition du budget ";
            szRenv += "peut avoir un écart de ";
            szRenv += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(1, 2, true));
            szRenv += " % par rapport aux 100 % requis. ";

            szRenv += "Si le nombre d'heures totales réparties est égale au '";
            szRenv += "Nombre d'heures total du budget'" + Strings.Space(1);

            // Mission treatment types produce "de la mission". Model types, and any unknown or
            // empty type, produce "du modèle" because bTypeMission starts as false.
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                case "REPART_MIS_DETAILLE":
                    bTypeMission = true;
                    break;
                case "REPART_MOD_DETAILLE":
                    bTypeMission = false;
                    break;
                case "REPART_MIS_GLOBAL":
                    bTypeMission = true;
                    break;
                case "REPART_MOD_GLOBAL":
                    bTypeMission = false;
                    break;
            }

            if (bTypeMission)
            {
                szMissionModeleTypeEnreg = "de la mission";
            }
            else
            {
                szMissionModeleTypeEnreg = "du modèle";
            }
            szRenv += szMissionModeleTypeEnreg;
            szRenv += ", les données seront enregistrées, sans contrôle sur les pourcentages.";

            return szRenv;
        }

        /// <summary>
        /// Contrôle le total du pourcentage de répartition du budget au moment de l'enregistrement du tableau en fonction des heures totales.
        /// </summary>
        /// <param name="strRecondPriberelArg"></param>
        public void TesterSommePourcentageRepartitionBudgetGlobDet(ref StruRecondPriberel strRecondPriberelArg)
        {
            string szMess;
            double fVal;
            bool bValid = true;

            // ------------------debut ------------------
            fVal = Math.Abs(ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.vlfPourcentageTotRepartition) - 100);

            // The percentage is only checked when the distributed minutes differ from the
            // mission's total budget minutes. When the two are equal, the table is accepted
            // whatever the percentage.
            if ((strRecondPriberelArg.lNbreMinutesTotalesRepart - ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission)) != 0)
            {
                // After rounding to two decimals, a gap above 1 blocks the distribution. So 98.5 %
                // (gap 1.5) is refused, 99.2 % (gap 0.8) passes, and exactly 99 % or 101 % also
                // passes because the test is strictly greater.
                if (Math.Abs(ClassesDAO.Library.lfMoneyRounded(fVal, 2)) > 1)
                {
                    bValid = false;

                    szMess = "Tant que le total du pourcentage de répartition du budget n'atteint pas 100 %, la répartition de celui-ci ne peut avoir lieu." + "\r\n";
                    szMess += "Total du pourcentage : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.vlfPourcentageTotRepartition, 4, true)) + "." + "\r\n";
                    szMess += szRenvAideForRepartititionBudgetPourcentage(ref strRecondPriberelArg);
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }
            }

            // Always overwritten: the flag is true unless the check above failed, so an earlier
            // false value does not carry over.
            strRecondPriberelArg.bEffectuerRepartition = bValid;
        }
    }
}
