/*
 * Shows a closing dialog that offers up to four update processes as check boxes, runs the checked
 * ones in a fixed order and reports the user's choice as "YES", "NO" or "CANCEL" through the
 * result-file helper. On load, each check box is restored from a parameter record in the BaseGI
 * database. If that record is missing, the box keeps its designer default, which is checked. The
 * one exception is the decentralised-entry box, which is then derived from the disconnected-mode
 * settings. After validation the current box states are written back, so the next opening shows
 * the same choices.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmFermetureFacturation01
        : System.Windows.Forms.Form
    {
        #region Alias


        /// <summary>
        /// Shared argument and class containers passed in by the caller, plus two helpers built
        /// from them: one for reading records and one for rewriting parameter records.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }


        #endregion
        #region Constructeur - Destructeur


        /// <summary>
        /// The helpers are created before InitializeComponent. Handlers are attached only after it,
        /// because the controls are null until InitializeComponent has built them.
        /// </summary>
        public FrmFermetureFacturation01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base()
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;
            Load += FrmFermetureFacturation01_Load;
            cmdNon.Click += cmdNon_Click;
            cmdNon.KeyDown += cmdNon_KeyDown;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            chkMajBulletinsLignesComptables.KeyDown += chkMajBulletinsLignesComptables_KeyDown;
            chkMajFichiersSaisieTP.KeyDown += chkMajFichiersSaisieTP_KeyDown;
            chkMajSaisieDecentralisee.KeyDown += chkMajSaisieDecentralisee_KeyDown;
            chkMajTransfertMissions.KeyDown += chkMajTransfertMissions_KeyDown;
        }


        #endregion
        #region Procedures


        /// <summary>
        /// Saves each check box under a code of the form "FrmFermetureFacturation01.&lt;control
        /// name&gt;", the same codes the Load handler reads. The database is opened first and
        /// closed after the four updates, so this method must not be called while a caller still
        /// relies on the same connection staying open.
        /// </summary>
        private void EnregistrerCheckBoxesFrm()
        {
            // on sécurise, ouvre la Bdd 
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            // on enregistre  JALTERIO_CODE_PARAMETRE =FrmFermetureFacturation01.chkMajTransfertMissions
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(ArgumentsDAO.strArg, "FrmFermetureFacturation01.chkMajTransfertMissions", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajTransfertMissions)));
            // on enregistre  JALTERIO_CODE_PARAMETRE =FrmFermetureFacturation01.chkMajFichiersSaisieTP
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(ArgumentsDAO.strArg, "FrmFermetureFacturation01.chkMajFichiersSaisieTP", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajFichiersSaisieTP)));
            // on enregistre  JALTERIO_CODE_PARAMETRE =FrmFermetureFacturation01.chkMajSaisieDecentralisee
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(ArgumentsDAO.strArg, "FrmFermetureFacturation01.chkMajSaisieDecentralisee", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajSaisieDecentralisee)));
            // on enregistre  JALTERIO_CODE_PARAMETRE =FrmFermetureFacturation01.chkMajBulletinsLignesComptables
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(ArgumentsDAO.strArg, "FrmFermetureFacturation01.chkMajBulletinsLignesComptables", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajBulletinsLignesComptables)));

            // Closing here pairs with the opening at the start of this method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }


        #endregion
        #region Evenements Fichier


        /// <summary>
        /// The database stays open across all four lookups and is closed once at the end. A single
        /// parameter record object is reused: its code is reset before each lookup, and its value
        /// is read only when that lookup has found the record.
        /// </summary>
        private void FrmFermetureFacturation01_Load(object eventSender, EventArgs eventArgs)
        {
            var enrParS = new TableParametreGI();

            // on sécurise, ouvre la Bdd 
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            // on renseigne la check box depuis la Bdd si l'enregistrement existe. 
            enrParS.vszJalterioCodeParametre = "FrmFermetureFacturation01.chkMajTransfertMissions";
            if (ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, enrParS) == true)
            {
                // A found record overrides the designer default. Its small-integer value is turned
                // into a boolean and then into a CheckState.
                chkMajTransfertMissions.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(enrParS.viJalterioValeurSmallInt));
            }
            // on renseigne la check box depuis la Bdd si l'enregistrement existe. 
            enrParS.vszJalterioCodeParametre = "FrmFermetureFacturation01.chkMajFichiersSaisieTP";
            if (ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, enrParS) == true)
            {
                chkMajFichiersSaisieTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(enrParS.viJalterioValeurSmallInt));
            }
            // on renseigne la check box depuis la Bdd si l'enregistrement existe. 
            enrParS.vszJalterioCodeParametre = "FrmFermetureFacturation01.chkMajBulletinsLignesComptables";
            if (ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, enrParS) == true)
            {
                chkMajBulletinsLignesComptables.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(enrParS.viJalterioValeurSmallInt));
            }
            // on renseigne la check box suivant les modes déconnectés (TP et FRM) 
            enrParS.vszJalterioCodeParametre = "FrmFermetureFacturation01.chkMajSaisieDecentralisee";
            // The test is inverted for this box. A missing record triggers the mode-based default,
            // and a found record is used as it is, in the else branch.
            if (ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, enrParS) == false)
            {
                {
                    // Three local tests, one per disconnected mode: the XML disconnected-entry
                    // check, the deported FRM time-entry flag and the TP/FRM disconnected flag.
                    // Each returns false unless its source is true.
                    bool localbSaisieDecentralisee() { bool argbRenvBooleen = false;
                        if (ClassesDAO.FichierXml01.bTesterSaisieModeDeconnecte(ArgumentsDAO.strArg))
                        {
                            argbRenvBooleen = true;
                        }
                        return argbRenvBooleen;
                    }

                    bool localbSaisieDeporteeTempsFrm() { bool argbRenvBooleen = false;
                        if (ArgumentsDAO.strArg.strArgConst.bSaisieDeporteeTempsFrm == true)
                        {
                            argbRenvBooleen = true;
                        }
                        return argbRenvBooleen;
                    }

                    bool localbModeDeconnecteTPFrm() { bool argbRenvBooleen = false;
                        if (ArgumentsDAO.strArg.strArgConst.bModeDeconnecteTPFrm == true)
                        {
                            argbRenvBooleen = true;
                        }
                        return argbRenvBooleen;
                    }

                    // Any one of the three modes is enough to check the box. For example, with
                    // only bModeDeconnecteTPFrm true, the result is true and the box starts
                    // checked.
                    var argbBooleen = localbSaisieDecentralisee() || localbSaisieDeporteeTempsFrm() || localbModeDeconnecteTPFrm();
                    chkMajSaisieDecentralisee.CheckState = ClassesDAO.Library.bChkNullFalse(argbBooleen);
                }
            }
            else
            {
                chkMajSaisieDecentralisee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(enrParS.viJalterioValeurSmallInt));
            }

            // The connection is closed only once, after all four boxes have been filled.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }


        /// <summary>
        /// The label shows which process is running. Refresh forces an immediate repaint, because
        /// the processes run synchronously on the UI thread, and without it the label would not
        /// update until they finished.
        /// </summary>
        private void AffCompteurTraitementFrm(string szTraitementEnCoursArg)
        {
            lblCompteur.Text = szTraitementEnCoursArg;
            lblCompteur.Refresh();
        }


        /// <summary>
        /// The cancel path writes "CANCEL" and closes the form without running any process or
        /// saving the check boxes.
        /// </summary>
        private void AbortAndCloseForm()
        {
            ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(ArgumentsDAO.strArg, "CANCEL");
            Close();
        }


        /// <summary>
        /// Processes run in a fixed order: mission changes, time-entry data, decentralised bases,
        /// then bulletins and accounting lines. Each is started only if its box is checked. The
        /// check box states are saved and "YES" is written even when no box was checked.
        /// </summary>
        private void OnValidateFrm()
        {
            // routine générale pour déclencher le traitement choisi
            var strArg = new ConstantsTypes.StruMouli(ArgumentsDAO, ClassesDAO); strArg.Initialize();
            // Records whether at least one process ran, so that temporary-file cleanup is skipped
            // when nothing was done.
            var bTraitement = false;

            // Transfert de mission
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajTransfertMissions) == true)
            {
                bTraitement = true;
                // Strings.Mid is 1-based, so starting at 4 drops the first three characters. For
                // example, "Des changements de mission" becomes " changements de mission", which
                // is appended after "Traitement : ".
                AffCompteurTraitementFrm("Traitement : " + Strings.Mid(chkMajTransfertMissions.Text, 4/*Start:=4*/));
                // The structure is passed by ref here and again to the import at the end, so those
                // calls may replace its contents. Any process that runs later then sees the
                // changed value.
                ClassesDAO.ChgtMission01.LancerTraiterChgtMission(ref strArg.strArg);
            }

            // autres traitements 
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajFichiersSaisieTP) == true)
            {
                bTraitement = true;
                AffCompteurTraitementFrm("Traitement : " + Strings.Mid(chkMajFichiersSaisieTP.Text, 4/*Start:=4*/));
                ClassesDAO.FichierSaisieTP01.LancerGenererFichierSaisieTPWithStruArg(strArg.strArg, 10000);
            }

            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajSaisieDecentralisee) == true)
            {
                bTraitement = true;
                AffCompteurTraitementFrm("Traitement : " + Strings.Mid(chkMajSaisieDecentralisee.Text, 4/*Start:=4*/));
                ClassesDAO.GenerXmlTP01.LancerGenererFichierXmlTPWithProdModif(strArg);
            }

            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajBulletinsLignesComptables) == true)
            {
                bTraitement = true;
                AffCompteurTraitementFrm("Traitement : " + Strings.Mid(chkMajBulletinsLignesComptables.Text, 4/*Start:=4*/));
                // A new importer is built for each run from the same argument and class
                // containers.
                var othersImportDataAppliCoala01 = new Others.ImportDataAppliCoala01(ArgumentsDAO, ClassesDAO);
                othersImportDataAppliCoala01.LancerImportCompteursBULISalaries(ref strArg);
            }

            if (bTraitement == true)
            {
                // Cleanup runs only after at least one process has run.
                ClassesDAO.DeleteFolder01.LancerSupprimerFichiersTemporairesInutiles();
            }

            // Saving comes after the processes, so the states stored are the ones the user
            // validated with.
            EnregistrerCheckBoxesFrm();

            ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(ArgumentsDAO.strArg, "YES");
            Close();
        }


        #endregion
        #region Evenements Appelants


        /// <summary>
        /// Writes "NO" and closes without running any process or saving the check boxes.
        /// </summary>
        private void cmdNon_Click(object eventSender, EventArgs eventArgs)
        {
            ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(ArgumentsDAO.strArg, "NO");
            Close();
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }


        #endregion
        #region Evenements Controles


        /// <summary>
        /// Shared key handler for the check boxes and for the validate and no buttons. Return
        /// starts the full validation, and Escape takes the cancel path. Any other key is ignored.
        /// </summary>
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                OnValidateFrm();
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Unlike the shared handler, this one sends every accepted key, whether Escape or Enter,
        /// to the cancel path, so Enter on the cancel button never validates.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Delegates to the shared handler, so Return here validates just like a click.
        /// </summary>
        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void cmdNon_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkMajBulletinsLignesComptables_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkMajFichiersSaisieTP_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkMajSaisieDecentralisee_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkMajTransfertMissions_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }


        #endregion
    }
}
