/*
 * Resolves a collaborator from a label typed in a grid cell and builds the collaborator query for
 * a combo box, both from the current user's rights. ClsChoixCollaborateur01 holds one collaborator
 * record in strCol and fills it by code. ClsChoixCollaborateur02 runs a label-filtered query: one
 * match is loaded directly, zero or several open the FrmChoixCollabo03 picker, and its flags
 * report what changed. ClsQryForDbcCollabor01 first reads the current user's record to choose an
 * archive group. It then checks super-user, administrator and team-leader rights to pick which
 * RenvQrySelectCtrl01 query it returns. It also stores that query in gszQryForDbComboResFrm.
 */
namespace BillingDAO.Collab
{
    using ADODB;
    using Microsoft.VisualBasic;
    using CalneLia.BillingCore.Database;

    /// <summary>
    /// Holds one collaborator record (strCol) and whether the last lookup by code found it; the
    /// caller sets strCol.vszColCodeCollabo before loading.
    /// </summary>
    public class ClsChoixCollaborateur01
    {
        /// <summary>
        /// Set by LoadElementsResFrm from the lookup result and cleared by RazElementsForResultat.
        /// </summary>
        public bool gbCollExistsResFrm;

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        public Tables.TableCollaborateurs strCol { get; set; }

        public ClsChoixCollaborateur01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            strCol = new Tables.TableCollaborateurs();
        }

        /// <summary>
        /// Resets every field of strCol through RazStruTableCollaborateurs and clears the found
        /// flag, so a later load starts from an empty record.
        /// </summary>
        public void RazElementsForResultat()
        {
            RazStructTables.RazStruTableCollaborateurs(strCol);
            gbCollExistsResFrm = false;
        }

        /// <summary>
        /// Looks up the collaborator whose code is already in strCol.vszColCodeCollabo and fills
        /// strCol; callers in this file open the base before this call and close it after.
        /// </summary>
        public void LoadElementsResFrm()
        {
            gbCollExistsResFrm = ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, strCol);
        }
    }

    /// <summary>
    /// Handles a change to a collaborator label typed in a grid cell, turning it into a
    /// collaborator code either directly or through a picker dialog.
    /// </summary>
    public class ClsChoixCollaborateur02
    {
        /// <summary>
        /// Set true as soon as the typed label differs from the previous one; the caller reads
        /// these flags afterwards.
        /// </summary>
        public bool gbModificationLibelleOnCell;
        public bool gbModificationCodeOnCell;
        public bool gbValiderResFrm;

        /// <summary>
        /// Code and label the cell held before editing, plus the label just typed; the caller sets
        /// all three before calling AfterCellValidatedLibelleCollaborateurOnGrid.
        /// </summary>
        public string gvszCodeCollaboPcdt;
        public string gszLibelleCollaboPcdt;
        public string gszLibelleCollaboSaisi;

        /// <summary>
        /// Options passed unchanged into the query builders (archive group, undefined collaborator)
        /// and into the picker dialog (mandatory choice).
        /// </summary>
        public int? gviGrpColArchiveVpdFrm;
        public bool gbCollaboObligatoireVpdFrm;
        public bool gbAvecCollaboIndefiniVpdFrm;

        public ClsChoixCollaborateur01 clsChoixCollaborateur01Frm;

        /// <summary>
        /// Its rights mode and dossier code decide which query szRenvQryForCollaborateur builds.
        /// </summary>
        public BillingDAO.Dossiers.ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new BillingDAO.Dossiers.ClsDroitsPriberelFacturation();

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public ClsChoixCollaborateur02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsChoixCollaborateur01Frm = new ClsChoixCollaborateur01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Uses the dossier-aware query only when the rights mode is BudgetTemps and the dossier
        /// code is non-empty after szNullVide; otherwise it uses the general query. A null label
        /// builds the query without the typed text.
        /// </summary>
        private string szRenvQryForCollaborateur(string szLibelleCollaboSaisiArg)
        {
            string szRes;

            if (clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm == ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm)) > 0)
            {
                szRes = RenvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null, gviGrpColArchiveVpdFrm, gbAvecCollaboIndefiniVpdFrm, clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm, szLibelleCollaboSaisiArg);
            }
            else
            {
                szRes = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, gviGrpColArchiveVpdFrm, gbAvecCollaboIndefiniVpdFrm, null, szLibelleCollaboSaisiArg);
            }

            return szRes;
        }

        /// <summary>
        /// Leaves every flag and strCol untouched when the typed label equals the previous one
        /// after szNullVide.
        /// </summary>
        public void AfterCellValidatedLibelleCollaborateurOnGrid()
        {
            if (ClassesDAO.CopyLibrary.szNullVide(gszLibelleCollaboPcdt) != ClassesDAO.CopyLibrary.szNullVide(gszLibelleCollaboSaisi))
            {
                string szQrySelect;
                int Nor;
                string szCodeCollaborateurWhenQryIs;
                Recordset RsCtrl = new Recordset();

                // Assumes both label and code changed and nothing is validated yet; later steps
                // set validation and may clear the code flag.
                gbModificationLibelleOnCell = true;
                gbModificationCodeOnCell = true;
                gbValiderResFrm = false;

                // A cleared label runs no query, so the flags stay at modified and not validated.
                if (ClassesDAO.CopyLibrary.szNullVide(gszLibelleCollaboSaisi) != "")
                {
                    szQrySelect = szRenvQryForCollaborateur(gszLibelleCollaboSaisi);

                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(RsCtrl, szQrySelect, ArgumentsDAO.strArg);
                    // RecordCount gives the number of matches; only the first record's
                    // colCodeCollabo is kept.
                    Nor = RsCtrl.RecordCount;
                    if (Nor > 0)
                    {
                        RsCtrl.MoveFirst();
                        szCodeCollaborateurWhenQryIs = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RsCtrl, "colCodeCollabo");
                    }
                    else
                    {
                        szCodeCollaborateurWhenQryIs = null;
                    }
                    // The recordset and base are closed before any dialog opens, so no connection
                    // is held while the user picks.
                    RsCtrl.Close();
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    // Exactly one match is accepted without asking: its code is loaded into strCol
                    // and the cell counts as validated.
                    if (Nor == 1)
                    {
                        clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo = szCodeCollaborateurWhenQryIs;

                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                        clsChoixCollaborateur01Frm.LoadElementsResFrm();
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                        gbValiderResFrm = true;
                    }
                    else
                    {
                        // With no match the query is rebuilt without the label, so the picker
                        // lists every collaborator; with several matches it shows only those.
                        if (Nor == 0)
                        {
                            szQrySelect = szRenvQryForCollaborateur(null);
                        }

                        BillingDAO.Forms.FrmChoixCollabo03 frmChoixCollab02 = new BillingDAO.Forms.FrmChoixCollabo03(ArgumentsDAO, ClassesDAO);
                        frmChoixCollab02.gbCollaboObligatoireVpdFrm = gbCollaboObligatoireVpdFrm;
                        frmChoixCollab02.gszQryForCollabosVpdFrm = szQrySelect;
                        frmChoixCollab02.ShowDialog();

                        // If the user cancels, strCol keeps its previous content and validation
                        // stays false.
                        gbValiderResFrm = frmChoixCollab02.gbValiderResFrm;
                        if (gbValiderResFrm)
                        {
                            clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo = frmChoixCollab02.gvszCodeCollaboResFrm;

                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                            clsChoixCollaborateur01Frm.LoadElementsResFrm();
                            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
                        }
                    }

                    // A confirmed choice that yields the previous code clears only the code flag.
                    // For example, previous code A12 with a new label that resolves to A12 leaves
                    // the label modified but the code not.
                    if (gbValiderResFrm && (ClassesDAO.CopyLibrary.szNullVide(clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo) == ClassesDAO.CopyLibrary.szNullVide(gvszCodeCollaboPcdt)))
                    {
                        gbModificationCodeOnCell = false;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Builds the collaborator query for a combo box from the current user's rights. Fields ending
    /// in VpdFrm are inputs and fields ending in ResFrm are results.
    /// </summary>
    public class ClsQryForDbcCollabor01
    {
        public bool gbWithDossierPriberelForQryCtrlCollVpdFrm;
        public string gszCodeDossierForQryCtrlCollVpdFrm;
        public bool gbWithCollaboNullOnDbcVpdFrm;
        public ConstantsTypes.EnumDroitsUser gEnumDroitsUserVpdFrm;
        public string gszCodeCurrentUserVpdFrm;

        public int? gviGrpColArchiveForFrmResFrm;
        public bool gbTousDroitsOnPriberelForFrmResFrm;
        public bool gbTousDroitsOnFacturationForFrmResFrm;
        public bool gbDroitsResponsableEquipeForFrmResFrm;
        public string gszQryForDbComboResFrm;

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public ClsQryForDbcCollabor01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Reads the current user's record to choose archive group 3 or 1. It then sets the rights
        /// flags for the domain in gEnumDroitsUserVpdFrm and returns the matching query.
        /// </summary>
        public string szRenvQryForCtrlCollaboPriberel01()
        {
            string szRes;

            Tables.TableCollaborateurs strTableCollaborateurs = new Tables.TableCollaborateurs();
            bool bRes = false;

            // Opens the base only around the lookup of the current user's record; the lookup's
            // boolean result is not used.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            strTableCollaborateurs.vszColCodeCollabo = gszCodeCurrentUserVpdFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, strTableCollaborateurs);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            // When viColEstBloque converts to true the archive group is 3, otherwise 1; this group
            // is passed to every query below.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableCollaborateurs.viColEstBloque))
            {
                gviGrpColArchiveForFrmResFrm = 3;
            }
            else
            {
                gviGrpColArchiveForFrmResFrm = 1;
            }

            // Resets all result flags so a repeated call does not keep rights from an earlier one.
            szRes = "";
            gbTousDroitsOnFacturationForFrmResFrm = false;
            gbTousDroitsOnPriberelForFrmResFrm = false;
            gbDroitsResponsableEquipeForFrmResFrm = false;

            //8576 : Y-a-t-il des droits super utilisateur et administrateur facturation et budget ET Y-a-t-il responsable équipe pour ce collaborateur
            if (!ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(ArgumentsDAO.strArg, true, true))
            {
                // Without super-user rights, only the administrator right of the selected domain
                // is checked; other enum values leave both flags false.
                switch (gEnumDroitsUserVpdFrm)
                {
                    case ConstantsTypes.EnumDroitsUser.Facturation:
                        if (ClassesDAO.CoalaIni02.bDroitAdministrateurFacturationUtilisateur(ArgumentsDAO.strArg, true))
                        {
                            gbTousDroitsOnFacturationForFrmResFrm = true;
                        }
                        break;

                    case ConstantsTypes.EnumDroitsUser.BudgetsTemps:
                        if (ClassesDAO.CoalaIni02.bDroitAdministrateurBudgetsUtilisateur(ArgumentsDAO.strArg, true))
                        {
                            gbTousDroitsOnPriberelForFrmResFrm = true;
                        }
                        break;
                }
            }
            else
            {
                // Super-user rights grant full rights in both domains at once.
                gbTousDroitsOnPriberelForFrmResFrm = true;
                gbTousDroitsOnFacturationForFrmResFrm = true;
            }

            // Picks the full-rights flag of the selected domain; any other domain leaves bRes
            // false.
            switch (gEnumDroitsUserVpdFrm)
            {
                case ConstantsTypes.EnumDroitsUser.Facturation:
                    bRes = gbTousDroitsOnFacturationForFrmResFrm;
                    break;
                case ConstantsTypes.EnumDroitsUser.BudgetsTemps:
                    bRes = gbTousDroitsOnPriberelForFrmResFrm;
                    break;
            }

            // Without full rights, a team leader gets the team query built from his code and the
            // dossier options; anyone else gets the general query with his own code as its first
            // argument.
            if (!bRes)
            {
                if (ClassesDAO.CoalaIni02.bDroitsResponsableEquipe(ArgumentsDAO.strArg, gszCodeCurrentUserVpdFrm, true))
                {
                    gbDroitsResponsableEquipeForFrmResFrm = true;
                    szRes = RenvQrySelectCtrl01.szQryCtrlCollaborateurForRspEquipe(gviGrpColArchiveForFrmResFrm, gbWithCollaboNullOnDbcVpdFrm, gszCodeCurrentUserVpdFrm, gbWithDossierPriberelForQryCtrlCollVpdFrm, gszCodeDossierForQryCtrlCollVpdFrm, null);
                }
                else
                {
                    szRes = RenvQrySelectCtrl01.szQryCtrlCollaborateur(gszCodeCurrentUserVpdFrm, gviGrpColArchiveForFrmResFrm, gbWithCollaboNullOnDbcVpdFrm, null, null);
                }
            }
            else
            {
                // Full rights pass a null code to the general query.
                szRes = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, gviGrpColArchiveForFrmResFrm, gbWithCollaboNullOnDbcVpdFrm, null, null);
            }
            // Kept in gszQryForDbComboResFrm as well as returned, so the caller can read it from
            // the object later.
            gszQryForDbComboResFrm = szRes;
            return szRes;
        }
    }
}
