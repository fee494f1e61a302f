using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Dossiers
{
    /// <summary>
    /// Resolves a file name typed into a grid cell. One match loads that file directly, while no
    /// match or several matches open the chooser form.
    /// </summary>
    public class ClsChoixDossier02
    {

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }

        // Pour cellule grille
        public bool gbModificationLibelleOnCell;
        public bool gbModificationCodeOnCell;

        // Les résultats à renvoyer au frm
        public bool gbValiderResFrm;

        public string gvszCodeDossierPcdt;
        public string gszLibelleDossierPcdt;
        public string gszLibelleDossierSaisi;

        /// <summary>
        /// These sub-objects are built once in the constructor and read by the form, so replacing
        /// them after construction cuts that link.
        /// </summary>
        public ClsChoixDossier01 clsChoixDossier01Frm;
        public ClsChoixDossier03 clsChoixDossier03Frm;
        public ClsChoixMission02 clsChoixMission02Frm;

        public bool gbRechOneMissionVpdFrm;


        // ********************************************************
        // Constructeur pour récupérer les ArgumentsDAO et ClassesDAO   
        // ********************************************************
        public ClsChoixDossier02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Récupération des ArgumentsDAO et ClassesDAO   
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();

            clsChoixDossier01Frm = new ClsChoixDossier01(ArgumentsDAO, ClassesDAO);
            clsChoixDossier03Frm = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            clsChoixMission02Frm = new ClsChoixMission02(ArgumentsDAO, ClassesDAO);
        }
        // ********************************************************
        // Fonction pour renvoyer la requête select du dossier recherché
        // ********************************************************
        private string szRenvQryForDossier(string szLibelleDossierSaisiArg)
        {
            // Clear des résultats
            ClsChoixDossier03 clsChoixDossier03Local = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            // This clears a throwaway local instance, not clsChoixDossier03Frm, so the filters the
            // caller set on the form instance still shape the query.
            clsChoixDossier03Local.RazElementsForResultat();

            // Renvoi de la requête select pour récupérer les dossiers  
            ClsChoixDossier03 localClsChoixDossier03WithArgs = this.clsChoixDossier03Frm;
            // The typed name is written into the shared instance and stays there after the call,
            // so later queries from the same instance reuse it.
            localClsChoixDossier03WithArgs.gszLibelleDossierSaisiVpdFrm = szLibelleDossierSaisiArg;
            return localClsChoixDossier03WithArgs.szQryCtrlDossiers();

        }
        // ********************************************************
        // Procédure pour la validation de la modification dans la cellule de la grille MissionVpd01Frm 
        // ********************************************************
        public void AfterCellValidatedLibelleDossierOnGrid()
        {
            // Nothing below runs unless the name changed after blank/null normalisation, so
            // retyping the same name keeps the earlier flags.
            string szQryLocal;
            int vlNbrRecDosLocal;
            string szCodeDossierLocal;

            // Y-a t-il eu un changement de valeur sur le nom du dossier ? 
            if (ClassesDAO.CopyLibrary.szNullVide(this.gszLibelleDossierPcdt) != ClassesDAO.CopyLibrary.szNullVide(this.gszLibelleDossierSaisi))
            {
                // Both flags start as modified. The code flag is cleared further down when the
                // chosen file turns out to have the same code as before.
                this.gbModificationLibelleOnCell = true;
                this.gbModificationCodeOnCell = true;
                this.gbValiderResFrm = false;

                // Nullité ?
                if (ClassesDAO.CopyLibrary.szNullVide(this.gszLibelleDossierSaisi) != "")
                {
                    // Renvoi de la requête select pour récupérer les dossiers  
                    szQryLocal = this.szRenvQryForDossier(this.gszLibelleDossierSaisi);

                    // Exécution de la requête       
                    ADODB.Recordset rstQryCtrlLocal = new ADODB.Recordset();
                    // Connexion base ADODB  
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                    // Exécution requête  
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstQryCtrlLocal, szQryLocal, ArgumentsDAO.strArg);

                    // The connection is closed before any dialog opens, so only the count and the
                    // first code survive the recordset.
                    vlNbrRecDosLocal = rstQryCtrlLocal.RecordCount;
                    // Au moins un dossier
                    if (vlNbrRecDosLocal > 0)
                    {
                        // Récupération du code dossier 
                        rstQryCtrlLocal.MoveFirst();
                        // Only the first row is read. That code is used only when the count is
                        // exactly one.
                        szCodeDossierLocal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstQryCtrlLocal, "dosCodeDossier");
                    }
                    // Pas d'enreg pour aucun dossier   
                    else
                    {
                        // Null stands for no match. It is not used when the chooser opens instead.
                        szCodeDossierLocal = null;
                    }

                    // Clear de la requête select
                    rstQryCtrlLocal.Close();

                    // Déconnexion de la base  
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    // -> si un seul dossier on charge les infos renvoyées   
                    if (vlNbrRecDosLocal == 1)
                    {
                        // Si un enreg est trouvé, c'est que l'on demande à charger un dossier existant  
                        this.clsChoixDossier01Frm.strDos.vszDosCodeDossier = szCodeDossierLocal;
                        // Connexion base ADODB    
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                        // Chargement des infos du dossier
                        this.clsChoixDossier01Frm.LoadElementsResFrm();
                        // Déconnexion de la base BCP  
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                        // Indicateur résultat
                        this.gbValiderResFrm = true;
                    }
                    else
                    {
                        // Controle pour dossier indéfinis
                        if (vlNbrRecDosLocal == 0)
                        {
                            // When nothing matches the name, the chooser gets the query with a
                            // null name. That call also clears the stored name on
                            // clsChoixDossier03Frm, so the chooser lists every file the other
                            // filters allow.
                            szQryLocal = this.szRenvQryForDossier(null);
                        }

                        // Extraction visuelle pour choisir un dossier existant
                        Forms.FrmChoixDossier02 localFrmChoixDossier02 = new Forms.FrmChoixDossier02(ArgumentsDAO, ClassesDAO);
                        // With two or more matches the query still holds the name filter, so the
                        // chooser lists only those matches.
                        localFrmChoixDossier02.gbDossierObligatoireVpdFrm = this.clsChoixDossier03Frm.gbDossierObligatoireVpdFrm;
                        // Appel du frm en standard
                        localFrmChoixDossier02.gszQryForDossiersVpdFrm = szQryLocal;
                        localFrmChoixDossier02.ShowDialog();

                        // Récupération du résultat  
                        this.gbValiderResFrm = localFrmChoixDossier02.gbValiderResFrm;

                        // Les enregs ont été renvoyés   
                        if (this.gbValiderResFrm)
                        {
                            // Récupération du code dossier sélectionné 
                            this.clsChoixDossier01Frm.strDos.vszDosCodeDossier = localFrmChoixDossier02.gvszCodeDossierResFrm;

                            // Connexion base ADODB  
                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                            // Récupération des élements 
                            this.clsChoixDossier01Frm.LoadElementsResFrm();
                            // Déconnexion de la base BCP  
                            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                        }
                    }

                    // Charger l'autre dossier si tout est OK   
                    if (this.gbValiderResFrm)
                    {
                        // Y a t-il un changement sur le code  
                        // Controle cas où le code dossier était null pas avantil n'y pas de changement de code à signaler  
                        if (ClassesDAO.CopyLibrary.szNullVide(this.clsChoixDossier01Frm.strDos.vszDosCodeDossier) == ClassesDAO.CopyLibrary.szNullVide(this.gvszCodeDossierPcdt))
                        {
                            // Both sides are normalised, so a null previous code and an empty new
                            // code count as unchanged, and no code change is reported.
                            this.gbModificationCodeOnCell = false;
                        }
                        // Chargement si OK de la Mission du dossier avec l'ancienne mission   
                        if (this.gbModificationCodeOnCell && this.gbRechOneMissionVpdFrm)
                        {
                            // The dossier chooser's mission criteria are shared by reference here,
                            // so the mission lookup uses the same status filters.
                            clsChoixMission02Frm.clsChoixMissionVpd01Frm = this.clsChoixDossier03Frm.clsChoixMissionVpd01Frm;

                            clsChoixMission02Frm.clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm = this.clsChoixDossier01Frm.strDos.vlDosNoEnreg;

                            // This runs only when the code really changed and the caller asked for
                            // a mission lookup. The lookup is keyed on the new file's record
                            // number.
                            clsChoixMission02Frm.RechOneMissionWithNewDossierAndOldMission();
                        }
                    }
                }
            }
        }
    }
}
