/*
 * Holds the shared working state of one form: buffers for the current line of each grid, empty
 * table records, three StruRcdDest destinations, two ADODB recordsets, references to the tree,
 * grids, text box and context menus, and a set of flags and indexes. The constructor only stores
 * the two DAO dependencies, so every reference field stays null until Initialize runs. Initialize
 * first constructs all sub-objects and then calls Initialize on each that has one, so call it once
 * before anything reads the buffers. The control fields are never assigned here and stay null
 * until a caller sets them.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// All members are public and mutable, so any code holding the instance reads and writes them
    /// directly; nothing here validates values or guards concurrent access.
    /// </summary>
    public class StruGestProdLoadForm
    {
        /// <summary>
        /// One-line buffers, each created and initialized by Initialize; before that call each of
        /// them is null.
        /// </summary>
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLinePeriodeFOAC strOneLinePeriodeFOAC;
        public StruOneLineTarifsDegrAndVolu strOneLineTarifsDegrAndVolu;
        public StruOneLineAllEntAllDos strOneLineAllEntAllDos;
        public StruOneLineEntDos strOneLineEntDos;
        public StruOneLinePrestaQualitat strOneLinePrestaQualitat;
        public StruOneLinePrestationsPack strOneLinePrestationsPack;
        public StruOneLineHistoOneDossier strOneLineHistoOneDossier;
        public StruOneLineProduitCategComptable strOneLineProduitCategComptable;
        public StruOneLinePrestaProdRegrpt strOneLinePrestaProdRegrpt;
        public StruOneLineDistKmSiteDoss strOneLineDistKmSiteDoss;

        /// <summary>
        /// These Table records get fresh empty instances in Initialize, but no Initialize method is
        /// called on them, unlike the Stru buffers above.
        /// </summary>
        public TableFamille strFamNew;                                  //TableFamNew
        public TableProduits strPrdNew;                                 //TablePrdNew                      
        public TableCategorieFamille strCaf;                            //TableCaf
        public TableFamille strFam;                                     //TableFam
        public TableSiteGeoDossier strSgc;

        /// <summary>
        /// The three destinations are the same class and differ only by the tag passed to
        /// Initialize: "tec", "tmp" and "thd".
        /// </summary>
        public StruRcdDest strRcdDestTec;                               //strTec
        public StruRcdDest strRcdDestTmp;                               //Table des produits chargée dans grid
        public StruRcdDest strRcdDestThd;  
        
        /// <summary>
        /// Initialize never assigns any control field from here down to the context menus, so each
        /// stays null until the caller hands in the form's controls.
        /// </summary>
        public TreeView trvTreeView;                                    //grdTrvFamille
        public CustomDataGridView grdDataGridPeriode;
        public CustomDataGridView grdDataGridTarif;
        public CustomDataGridView grdDataGridAllEntAllDos;
        public CustomDataGridView grdDataGridEntDos;
        public CustomDataGridView grdDataGridHistoDossier;
        public CustomDataGridView grdDataDistKmSiteDoss;
        
        public CustomDataGridView grdDataGridPrestationsPack;
        public CustomDataGridView grdDataGridPrestationsQualitat;
        public CustomDataGridView grdDataGridPrestationsProdRegrpt;
        public CustomDataGridView grdDataGridProduitCategComptable;
        public TextBox txtTextBoxDonneesAffectees;
        public ContextMenuStrip contextMenuTPNiv01;                     //frm.contextMenuStripForGrdTrvFamille
        public ContextMenuStrip contextMenuTPNivFam;                    //frm.contextMenuStripForGrdTrvFamille
        public ContextMenuStrip contextMenuFDNiv01;                     //frm.contextMenuStripForGrdTrvFamille
        public ContextMenuStrip contextMenuFDNivFam;                    //frm.contextMenuStripForGrdTrvFamille
        public ContextMenuStrip contextMenuPackNamNiv01;                //frmPackNam
        public ContextMenuStrip contextMenuQualitatifNamNiv01;          //frmPackNam
        public ContextMenuStrip contextMenuCoeffQualitatNamNiv01;       //frmPackNam
        public ContextMenuStrip contextMenuEcritureNamNiv01;            //frmPackNam
        public ContextMenuStrip contextMenuFactureNamNiv01;             //frmPackNam
        public ContextMenuStrip contextMenuRemiseNiv01;
        
        /// <summary>
        /// Initialize resets bTableauTarif, Periode, AllEntAllDos, EntDos, PrestationsPack,
        /// ProduitCategComptable and PrestationsQualitat Construit plus bTableauSauvegarde; the
        /// ProdRegrpt and HistoDossier Construit flags and every flag from bDroitsLectureSeule
        /// onward keep whatever value they already hold.
        /// </summary>
        public bool bTableauTarifConstruit;
        public bool bTableauPeriodeConstruit;
        public bool bTableauAllEntAllDosConstruit;
        public bool bTableauEntDosConstruit;
        public bool bTableauPrestationsPackConstruit;
        public bool bTableauProduitCategComptableConstruit;
        public bool bTableauPrestationsQualitatConstruit;
        public bool bTableauPrestationsProdRegrptConstruit;
        public bool bTableauHistoDossierConstruit;
        public bool bTableauSauvegarde;        
        public bool bDroitsLectureSeule;
        public bool bAffichageOptionsDevisPM;
        public bool bModifDataGridPeriodeTarifDegr;
        public bool bModifDataGridPeriodeTarifVolu;
        public bool bModifDataGridTarifsTarifsDegr;
        public bool bModifDataGridTarifsTarifsVolu;
        public bool bModifDataGridActiviteAllEntAllDos;
        public bool bModifDataGridActiviteEntDos;
        public bool bModifDataGridPrestationsPack;
        public bool bModifDataGridPrestationsQualitat;
        public bool bModifDataGridPrestationsProdRegrpt;
        public bool bModifDataGridProduitCategComptable;
        public bool bModifDataGridDataHistoDos;
        public string szCodeProduit;                                    //szCodeProduitSauv  
        public string szTypeProduit;                                    //szTypeProduitSauv
        public string szCodeCategorie;                                  //szCodeCategorieSauv
        /// <summary>
        /// Nullable, so null (no value) stays distinct from 0; Initialize does not reset it.
        /// </summary>
        public int? vlVpfTypeValorisation;                              //vlNoIndiceTypeVal
        public int? vlVpeNoEnregCurrentSauver;                          //vlVpeNoEnregCurrentSauver
        /// <summary>
        /// Node indexes start at 0 from field defaults and are not reset by Initialize, so a reused
        /// instance keeps its old indexes.
        /// </summary>
        public int lIndiceNodeGeneral;
        public int lIndiceNodeTP;
        public int lIndiceNodeFD;
        public int lIndiceNodePACKNAM;
        public int lIndiceNodeQUALITATIFNAM;
        public int lIndiceNodeRC;
        public int lIndiceNodeRF;
        public int lIndiceNodeBU;
        public int lIndiceNodeLI;

        //INT
        public int lNoEnregTec;
        public int lNoEnregTmp;
        public int lIndiceLigne;
        public int lNoZoneInError;
        
        //BOOL
        public bool bDossierEstEntite;
        public bool bAffficherDatasHistoHdd;
        public bool bExpandTreeView;

        //DBL
        public double? vlfPrixRevientPackNam;
        public double? vlfPrixVentePackNam;

        //DATE
        public DateTime? vDateValorisationPackNam;

        //STRING
        public string szCodeDossierDosOrEnt;

        //INT
        public int? vlNoEnregPrdAdded;

        /// <summary>
        /// Initialize replaces both with new, unopened Recordset objects; any recordset held before
        /// the call is dropped without being closed here.
        /// </summary>
        public Recordset rcdRef;
        public Recordset rcdVpl;

        /// <summary>
        /// Dependencies captured by the constructor and passed on to StruArg and the three
        /// StruRcdDest instances when Initialize builds them.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores the dependencies only; no sub-object is built, so the instance is unusable until
        /// Initialize is called.
        /// </summary>
        public StruGestProdLoadForm(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Builds every sub-object, then initializes them, then creates the recordsets and clears
        /// the flags; calling it again replaces all those objects, discarding any data they held.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strOneLinePeriodeFOAC = new StruOneLinePeriodeFOAC();
            strOneLineTarifsDegrAndVolu = new StruOneLineTarifsDegrAndVolu();
            strOneLineAllEntAllDos = new StruOneLineAllEntAllDos();
            strOneLineEntDos = new StruOneLineEntDos();
            strOneLinePrestaQualitat = new StruOneLinePrestaQualitat();
            strOneLinePrestationsPack = new StruOneLinePrestationsPack();
            strOneLineHistoOneDossier = new StruOneLineHistoOneDossier();
            strOneLineProduitCategComptable = new StruOneLineProduitCategComptable();
            strOneLinePrestaProdRegrpt = new StruOneLinePrestaProdRegrpt();
            strOneLineDistKmSiteDoss = new StruOneLineDistKmSiteDoss();
            strCaf = new TableCategorieFamille();
            strFamNew = new TableFamille();
            strPrdNew = new TableProduits();
            strFam = new TableFamille();
            strSgc = new TableSiteGeoDossier();
            strRcdDestTec = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTmp = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestThd = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            // Second pass: every object is constructed before any Initialize runs, so an object's
            // setup can rely on all its sibling fields being non-null.
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strOneLinePeriodeFOAC.Initialize();
            strOneLineTarifsDegrAndVolu.Initialize();
            strOneLineAllEntAllDos.Initialize();
            strOneLineEntDos.Initialize();
            strOneLinePrestaQualitat.Initialize();
            strOneLinePrestationsPack.Initialize();
            strOneLineHistoOneDossier.Initialize();
            strOneLineProduitCategComptable.Initialize();
            strOneLinePrestaProdRegrpt.Initialize();
            strOneLineDistKmSiteDoss.Initialize();
            // Each destination gets its own tag; the three calls must stay in step with the three
            // fields, since the tag is the only thing telling them apart.
            strRcdDestTec.Initialize("tec");
            strRcdDestTmp.Initialize("tmp");
            strRcdDestThd.Initialize("thd");
                        
            // New empty ADODB recordsets; they still need to be opened before any rows can be
            // read.
            rcdRef = new Recordset();
            rcdVpl = new Recordset();
                        
            // Only some flags are cleared here: a freshly initialized form reports these tables as
            // not built and not saved.
            bTableauTarifConstruit = false;
            bTableauPeriodeConstruit = false;
            bTableauAllEntAllDosConstruit = false;
            bTableauEntDosConstruit = false;
            bTableauPrestationsPackConstruit = false;
            bTableauProduitCategComptableConstruit = false;
            bTableauPrestationsQualitatConstruit = false;
            bTableauSauvegarde = false;
                        
            // Reset along with the table flags; bAffficherDatasHistoHdd and bExpandTreeView are
            // left as they were.
            bDossierEstEntite = false;
        }
    }
}
