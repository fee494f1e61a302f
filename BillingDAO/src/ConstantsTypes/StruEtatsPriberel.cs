/*
 * Bundles the state behind a Priberel report selection. It holds a StruArg built from the
 * ArgumentsDAO and ClassesDAO given to the constructor, a mission chooser, table objects for
 * dossiers, groups, collaborators, the team and products, two StruOneMission bounds and a
 * StruEtatsPriberelValues value set. The constructor only stores the DAO pair. Initialize then
 * creates every object field except the tree view and context menu. After that it calls Initialize
 * on StruArg, both mission bounds and the value set, in that order. The table objects and the
 * mission chooser are only constructed, never initialized here.
 */
using BillingDAO.Libraries;
using BillingDAO.Missions;
using BillingDAO.Tables;
using System.Windows.Forms;

namespace BillingDAO.ConstantsTypes
{
    public class StruEtatsPriberel
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruArg strArg;
        public TreeView trvTreeView;
        public ContextMenuStrip contextMenuModeRglt;
        //
        public string szCodeDossierPriberelFrm;
        public bool bTousDossiersConfondusEtatPriberel;
        public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm;
        //
        public string szCodeCollaboPriberelFrm;
        public bool bTousCollabosConfondusEtatPriberel;
        //
        public TableDossiers strDosEntite;
        public TableGroupes strGrp;
        public TableGroupeAutre strGra;
        public TableDossiers strDosDossier;
        /// <summary>
        /// strCol, strColRspEquipe and strColCollabo are three separate TableCollaborateurs objects
        /// created in Initialize, so each can hold different data.
        /// </summary>
        public TableCollaborateurs strCol;
        public TableCollaborateurs strColRspEquipe;
        public TableEquipe strEqu;
        //
        public TableProduits strPrd;
        public TableProduitTer strPte;
        public TableProduitAutre strPra;
        public TableCollaborateurs strColCollabo;
        //  
        public StruOneMission strOneMissionDebut;
        public StruOneMission strOneMissionFin;
        //
        public StruEtatsPriberelValues strEtatsPriberelValues;
        //
        public int lIndiceNode;
        public string szCodeChoixSortie;
        //
        #region +++++++++++++++++++++++++++++ PROCEDURES ET FONCTIONS ++++++++++++++++++++++++++++++++++++
        public StruEtatsPriberel(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Every call replaces all object fields with new ones, so values from a previous selection
        /// in these structures are dropped. The string, bool and int fields are not touched.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
            strDosEntite = new TableDossiers();
            strGrp = new TableGroupes();
            strGra = new TableGroupeAutre();
            strDosDossier = new TableDossiers();
            strCol = new TableCollaborateurs();
            strColRspEquipe = new TableCollaborateurs();     
            strEqu = new TableEquipe();
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strColCollabo = new TableCollaborateurs();
            //
            strOneMissionDebut = new StruOneMission();
            strOneMissionFin = new StruOneMission();
            strEtatsPriberelValues = new StruEtatsPriberelValues();

            //
            strArg.Initialize();
            strOneMissionDebut.Initialize();
            strOneMissionFin.Initialize();
            strEtatsPriberelValues.Initialize();
        }
        #endregion
    }
}
