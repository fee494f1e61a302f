/*
 * Groups every option and filter structure used by the billing code into one object, with one
 * public field per group plus a flag that tracks whether an XML arguments file was loaded. The
 * constructor creates only the private CopyLibrary helper. Every group field stays null until
 * Initialize builds a fresh instance of each group and then calls that group's own Initialize.
 * Clone returns a copy whose groups are separate objects taken from each group's Clone, so a
 * caller can change the copy without touching the original. Initialize must therefore run before
 * Clone and before any group is read.
 */
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.ConstantsTypes
{
    // Fichier StruFiltrePrcp01.cs
    /// <summary>
    ///définition du type StruFiltrePrcp01
    /// </summary>
    public class StruFiltrePrcp01
    {
        #region Déclarations des variables liées aux fonctions
        /// <summary>
        /// These are public fields, not properties, so callers read and write the groups directly.
        /// Each one holds null until Initialize assigns it, and assigning a new object to one
        /// replaces that whole group for every code path that holds this instance.
        /// </summary>
        public StruFlagsCommonAppli strFlagsCommonAppli;
        public StruFlagsDroitsAppli strFlagsDroitsAppli;
        public StruFieldsNamePrcp01 strFieldsNamePrcp01;
        public StruWhChgtMis strWhChgtMis;
        public StruWhEE strWhEE;
        public StruWhSof strWhSof;
        public StruSelProdCat strSelProdCat;
        public StruSelStatutLigProdEnCours strSelStatutLigProdEnCours;
        public StruSelFamilleOlg strSelFamilleOlg;
        public StruSelEleFact strSelEleFact;
        public StruRemplirTba strRemplirTba;
        public StruAffZoneLibre strAffZoneLibre;
        public StruImprListeFact strImprListeFact;
        public StruFiltreExportXls strFiltreExportXls;
        public StruFiltreLiaisonMP100 strFiltreLiaisonMP100;
        public StruFiltreDossiers strFiltreDossiers;
        public StruFiltreAutre strFiltreAutre;
        public StruOthersDatasXml strOthersDatasXml;
        public StruImprFactureXml strImprFactureXml;
        public StruMoyPai100Xml strMoyPai100Xml;
        public StruCreerMissionXml strCreerMissionXml;
        public StruGiTempsMdbXml strGiTempsMdbXml;
        public StruZonesLibres strZonesLibres;
        public StruFiltreMissions strFiltreMissions;
        public StruFiltreCollabos strFiltreCollabos;
        public StruFiltreOlg strFiltreOlg;
        public StruFiltrePrepaFactures strFiltrePrepaFactures;
        public StruFiltreDevisLM strFiltreDevisLM;
        public StruFiltreCompteClient strFiltreCompteClient;
        public StruArchivFacturation strArchivFacturation;
        public StruDescrSelectionForRpt strDescrSelectionForRpt;
        public StruFiltreDatasEntete strFiltreDatasEntete;
        public StruTempsDuSiteXml strTempsDuSiteXml;
        public StruRelevesRelancesXml strRelevesRelancesXml;
        public StruDatasEnteteXml strDatasEnteteXml;
        /// <summary>
        /// Initialize sets this back to false and Clone copies it unchanged; nothing in this class
        /// ever sets it to true.
        /// </summary>
        public bool IsFileArgumentsXmlLoaded;

        #endregion

        #region Déclaration des variables liées aux objets

        private CopyLibrary CopyLibrary { get; set; }

        #endregion

        /// <summary>
        /// Constructor <b>StruFiltrePrcp01</b> .
        /// </summary>
        public StruFiltrePrcp01()
        {
            // No group field is touched here, so reading a group on a freshly constructed object
            // gives null until Initialize has run.
            CopyLibrary = new CopyLibrary();
        }

        /// <summary>
        /// Function <b>Initialize</b> .
        /// </summary>
        public void Initialize()
        {
            // Initialize can be called again to reset the object. The flag returns to false and
            // each group below is replaced by a new instance, so any reference to an earlier group
            // kept elsewhere still sees its old contents.
            IsFileArgumentsXmlLoaded = false;

            // Every group is allocated first, and each assignment drops the previous group object
            // if there was one. The Initialize calls come only after all allocations are done.
            strFlagsCommonAppli = new StruFlagsCommonAppli();
            strFlagsDroitsAppli = new StruFlagsDroitsAppli();
            strFieldsNamePrcp01 = new StruFieldsNamePrcp01();
            strWhChgtMis = new StruWhChgtMis();
            strWhEE = new StruWhEE();
            strWhSof = new StruWhSof();
            strSelProdCat = new StruSelProdCat();
            strSelStatutLigProdEnCours = new StruSelStatutLigProdEnCours();
            strSelFamilleOlg = new StruSelFamilleOlg();
            strSelEleFact = new StruSelEleFact();
            strRemplirTba = new StruRemplirTba();
            strAffZoneLibre = new StruAffZoneLibre();
            strImprListeFact = new StruImprListeFact();
            strFiltreExportXls = new StruFiltreExportXls();
            strFiltreLiaisonMP100 = new StruFiltreLiaisonMP100();
            strFiltreDossiers = new StruFiltreDossiers();
            strFiltreAutre = new StruFiltreAutre();
            strOthersDatasXml = new StruOthersDatasXml();
            strImprFactureXml = new StruImprFactureXml();
            strMoyPai100Xml = new StruMoyPai100Xml();
            strCreerMissionXml = new StruCreerMissionXml();
            strGiTempsMdbXml = new StruGiTempsMdbXml();
            strZonesLibres = new StruZonesLibres();
            strFiltreMissions = new StruFiltreMissions();
            strFiltreCollabos = new StruFiltreCollabos();
            strFiltreOlg = new StruFiltreOlg();
            strFiltrePrepaFactures = new StruFiltrePrepaFactures();
            strFiltreDevisLM = new StruFiltreDevisLM();
            strFiltreCompteClient = new StruFiltreCompteClient();
            strArchivFacturation = new StruArchivFacturation();
            strDescrSelectionForRpt = new StruDescrSelectionForRpt();
            strFiltreDatasEntete = new StruFiltreDatasEntete();
            strTempsDuSiteXml = new StruTempsDuSiteXml();
            strRelevesRelancesXml = new StruRelevesRelancesXml();
            strDatasEnteteXml = new StruDatasEnteteXml();

            // Each group built above gets its Initialize call here, except strFiltrePrepaFactures,
            // whose Initialize has an empty body. For groups with an empty Initialize, such as the
            // flag and path groups, the call changes nothing and the fields keep their defaults.
            strFlagsCommonAppli.Initialize();
            strFlagsDroitsAppli.Initialize();
            strFieldsNamePrcp01.Initialize();
            strWhChgtMis.Initialize();
            strWhEE.Initialize();
            strWhSof.Initialize();
            strSelProdCat.Initialize();
            strSelStatutLigProdEnCours.Initialize();
            strSelFamilleOlg.Initialize();
            strSelEleFact.Initialize();
            strRemplirTba.Initialize();
            strAffZoneLibre.Initialize();
            strImprListeFact.Initialize();
            strFiltreExportXls.Initialize();
            strFiltreLiaisonMP100.Initialize();
            strFiltreAutre.Initialize();
            strOthersDatasXml.Initialize();
            strImprFactureXml.Initialize();
            strMoyPai100Xml.Initialize();
            strCreerMissionXml.Initialize();
            strGiTempsMdbXml.Initialize();
            strZonesLibres.Initialize();
            strFiltreDossiers.Initialize();
            strFiltreMissions.Initialize();
            strFiltreCollabos.Initialize();
            strFiltreOlg.Initialize();
            strFiltreDevisLM.Initialize();
            strFiltreCompteClient.Initialize();
            strArchivFacturation.Initialize();
            strDescrSelectionForRpt.Initialize();
            strFiltreDatasEntete.Initialize();
            strTempsDuSiteXml.Initialize();
            strRelevesRelancesXml.Initialize();
            strDatasEnteteXml.Initialize();
        }

        /// <summary>
        /// Function <b>Clone</b> .
        /// </summary>
        public StruFiltrePrcp01 Clone()
        {
            // MemberwiseClone copies every field as it stands, including IsFileArgumentsXmlLoaded
            // and the private CopyLibrary reference, which stays shared between original and copy.
            // At this point every group field of Obj still points to the original's group objects.
            var Obj = (StruFiltrePrcp01)this.MemberwiseClone();

            // Each group is swapped for its own Clone so the copy stops sharing it. If Initialize
            // never ran, the group is null and this line throws NullReferenceException.
            Obj.strFlagsCommonAppli = this.strFlagsCommonAppli.Clone();
            Obj.strFlagsDroitsAppli = this.strFlagsDroitsAppli.Clone();
            Obj.strFieldsNamePrcp01 = this.strFieldsNamePrcp01.Clone();
            Obj.strWhChgtMis = this.strWhChgtMis.Clone();
            Obj.strWhEE = this.strWhEE.Clone();
            Obj.strWhSof = this.strWhSof.Clone();
            Obj.strSelProdCat = this.strSelProdCat.Clone();
            Obj.strSelStatutLigProdEnCours = this.strSelStatutLigProdEnCours.Clone();
            Obj.strSelFamilleOlg = this.strSelFamilleOlg.Clone();
            Obj.strSelEleFact = this.strSelEleFact.Clone();
            Obj.strRemplirTba = this.strRemplirTba.Clone();
            Obj.strAffZoneLibre = this.strAffZoneLibre.Clone();
            Obj.strImprListeFact = this.strImprListeFact.Clone();
            Obj.strFiltreExportXls = this.strFiltreExportXls.Clone();
            Obj.strFiltreLiaisonMP100 = this.strFiltreLiaisonMP100.Clone();
            Obj.strFiltreAutre = this.strFiltreAutre.Clone();
            Obj.strOthersDatasXml = this.strOthersDatasXml.Clone();
            Obj.strImprFactureXml = this.strImprFactureXml.Clone();
            Obj.strMoyPai100Xml = this.strMoyPai100Xml.Clone();
            Obj.strCreerMissionXml = this.strCreerMissionXml.Clone();
            Obj.strGiTempsMdbXml = this.strGiTempsMdbXml.Clone();
            Obj.strZonesLibres = this.strZonesLibres.Clone();
            Obj.strFiltreDossiers = this.strFiltreDossiers.Clone();
            Obj.strFiltreMissions = this.strFiltreMissions.Clone();
            Obj.strFiltreCollabos = this.strFiltreCollabos.Clone();
            Obj.strFiltreOlg = this.strFiltreOlg.Clone();
            // strFiltrePrepaFactures holds only a nullable date and a string, so its memberwise
            // Clone already yields a fully separate group.
            Obj.strFiltrePrepaFactures = this.strFiltrePrepaFactures.Clone();
            Obj.strFiltreDevisLM = this.strFiltreDevisLM.Clone();
            Obj.strFiltreCompteClient = this.strFiltreCompteClient.Clone();
            Obj.strArchivFacturation = this.strArchivFacturation.Clone();
            Obj.strDescrSelectionForRpt = this.strDescrSelectionForRpt.Clone();
            Obj.strFiltreDatasEntete = this.strFiltreDatasEntete.Clone();
            Obj.strTempsDuSiteXml = this.strTempsDuSiteXml.Clone();
            Obj.strRelevesRelancesXml = this.strRelevesRelancesXml.Clone();
            Obj.strDatasEnteteXml = this.strDatasEnteteXml.Clone();

            // Groups that contain StruPwd objects, such as strFlagsCommonAppli and
            // strMoyPai100Xml, clone those objects in their own Clone. Because of that, password
            // changes made on the copy do not reach the original.
            return Obj;
        }
    }
}
