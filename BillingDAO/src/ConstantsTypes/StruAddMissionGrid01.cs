/*
 * Keeps the working state for adding missions through a grid: a record destination helper with a
 * record counter, two ADODB recordsets, grid column indexes, two matching sets of increase and
 * rounding settings, display flags and two colours. The constructor only stores the ArgumentsDAO
 * and ClassesDAO pair. Initialize uses that pair to build the objects that need it, so
 * strRcdDestTmi, the recordsets, strTablesMission and strReg stay null until Initialize has run.
 * Initialize resets only part of the state. Members it does not touch keep their language default
 * on a new instance and their earlier value on a reused one.
 */
using System;
using System.Drawing;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using ADODB;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruAddMissionGrid01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruRcdDest strRcdDestTmi;
        public int lNoEnregTmi;

        public Recordset rcdMis001;

        public Recordset rcdReg001;

        public bool bOkAjouterMission;
        public string szCodeModeleFrm;

        /// <summary>
        /// The FixerFrm members and the DefFrm members below match each other name for name and
        /// type for type. Because the rates, roundings and amounts are nullable doubles, an unset
        /// value stays distinct from 0.
        /// </summary>
        public double? vlfTauxAugmentationPlanFactFixerFrm;
        public double? vlfArrondiPlanFactFixerFrm;
        public bool bAppliquerReglesCO_PourcentageFixerFrm;
        public bool bAppliquerOnLignesSelectionneesOnlyFixerFrm;
        public EnumTypeAugmHonorMiss enumTypeAugmHonorMissFixerFrm;
        public double? vlfMontantPlanFactFixerFrm;

        public double? vlfTauxAugmentationPlanFactDefFrm;
        public double? vlfArrondiPlanFactDefFrm;
        public bool bAppliquerReglesCO_PourcentageDefFrm;
        public bool bAppliquerOnLignesSelectionneesOnlyDefFrm;
        public EnumTypeAugmHonorMiss enumTypeAugmHonorMissDefFrm;
        public double? vlfMontantPlanFactDefFrm;

        /// <summary>
        /// Initialize does not set these column indexes, so on a new instance they are all 0 until
        /// a caller assigns them.
        /// </summary>
        public int lNoColRspMission;
        public int lNoColTypeBudgMiss;
        public int lNoColInfoBancairesMiss;
        public int lNoColModeleMission;
        public int lNoColAttributsFacturationModele;
        public int lNoColAttributsRefFactActPrevModele;

        public bool bAfficherToutesMissions;
        public bool bAfficherToutesFactures;

        public string szCodeDossierPcdt;
        public bool bPairColor;

        public Color color1;
        public Color color2;



        public StruTablesMission strTablesMission;

        public TableRegles strReg;

        public StruAddMissionGrid01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strRcdDestTmi = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            // The helper is built from the DAO pair stored by the constructor and given its own
            // code, and then the record counter starts at 0.
            strRcdDestTmi.Initialize("tmi");
            lNoEnregTmi = 0;

            bAfficherToutesMissions = false;
            bOkAjouterMission = false;
            bPairColor = false;
            rcdMis001 = new Recordset();
            rcdReg001 = new Recordset();
            // FromArgb with three components gives alpha 255. color1 has red 230, green 220, blue
            // 230, and color2 has red 220, green 250, blue 220.
            color1 = System.Drawing.Color.FromArgb(Convert.ToByte(230), Convert.ToByte(220), Convert.ToByte(230));
            color2 = System.Drawing.Color.FromArgb(Convert.ToByte(220), Convert.ToByte(250), Convert.ToByte(220));

            strTablesMission = new StruTablesMission();
            strReg = new TableRegles();

            enumTypeAugmHonorMissFixerFrm = EnumTypeAugmHonorMiss.enumAHM_VALORISATION; //0
            enumTypeAugmHonorMissDefFrm = EnumTypeAugmHonorMiss.enumAHM_VALORISATION; //0
            // strTablesMission must already exist before this call, which is why it is created
            // above and initialised last.
            strTablesMission.Initialize();
        }

    }
}
