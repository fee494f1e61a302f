/*
 * Bundles the state of a mission-letter print dialog: the two path records, the annex choices, the
 * chosen model and its file names, and references to the WinForms controls that the dialog code
 * reads and updates. Passing one instance lets several methods share both the data and the live
 * controls. The control references start null after Initialize, so they must be assigned before
 * any code touches them.
 */
using System.Windows.Forms;

namespace BillingDAO.ConstantsTypes
{
    public class StruDatasForLettMissOld
    {
        public StruRcPathEnts strRcPathEnts;
        public StruPathEntGrp strPathEntGrp;

        public bool bAnnexeActiviteTravauxMiss;
        public bool bAnnexeObligationsLegales;

        public int lChoixModeleFrm;
        public int lTraitementOnModeleFrm;

        public string szNomModeleClientDbcFrm;
        public string szFileNameModeleLocalTxtFrm;
        public string szPathFileNameModeleLocal;

        public string szFileNameDocumentDotGlobalLettMissOld;
        public string szFileNameDocumentDotLocalLettMissOld;

        public bool bEstModeleGlobal;

        public int lChoixModeleTraitement;

        public ComboBox dbcModelesImpressionClient;
        public RadioButton optImprModeleModeleClient;
        public RadioButton optImprModelePresentation;
        public GroupBox grpChoixModeleImpression;
        public GroupBox grpTraitementModeleLocal;
        public GroupBox grpChkBoxesImprAnnexe;
        public Form formImprLettMissOld;
        public Panel panelButtons;
        public int lRetirerCtrlFrm;

        public int? vlMisNoEnreg;
        public string szCodeApplicationForEditionDevisPresentation;
        /// <summary>
        /// Initialize resets both path records and calls their own Initialize, clears the annex
        /// flags, the model choice and the client model name, and drops every control reference.
        /// lTraitementOnModeleFrm, the local and global file names, bEstModeleGlobal,
        /// lChoixModeleTraitement and vlMisNoEnreg keep their previous values.
        /// </summary>
        public void Initialize()
        {
            strRcPathEnts = default(StruRcPathEnts);
            strPathEntGrp = default(StruPathEntGrp);

            strRcPathEnts.Initialize();
            strPathEntGrp.Initialize();

            bAnnexeActiviteTravauxMiss = false;
            bAnnexeObligationsLegales = false;

            lChoixModeleFrm = 0;

            szNomModeleClientDbcFrm = "";
            lRetirerCtrlFrm = 52; // 52 : mot à retirer si modèle client procure
            dbcModelesImpressionClient = null;
            optImprModelePresentation = null;
            optImprModeleModeleClient = null;
            grpChoixModeleImpression = null;
            grpTraitementModeleLocal = null;
            grpChkBoxesImprAnnexe = null;
            formImprLettMissOld = null;
            panelButtons = null;
            szCodeApplicationForEditionDevisPresentation = "EDITER_DEVISLM";
        }
    }
}
