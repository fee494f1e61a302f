/*
 * Plain data holders for a processing pass over lines that carry paired New and Old values.
 * StruOneLineRecondPriberelDet keeps a single minute figure per side,
 * StruOneLineRecondPriberelGlob keeps 48 numbered slots per side, and StruEnregMisInMod and
 * StruAjoutModPriberelMiss carry options and results for model operations. StruRecondPriberel owns
 * one of each, along with ADODB recordsets, table objects, a "tub" destination and WinForms
 * labels, and it hands its ArgumentsDAO and ClassesDAO to the StruArg and StruRcdDest it builds.
 * Initialize creates these members, and RensStruFiltrePrcp01 then replaces strArg and
 * strFiltrePrcp01. The other Rens* methods copy whatever those two members hold when they are
 * called, and a later Initialize discards what RensStruFiltrePrcp01 set.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// One line's values for the detailed form: labels and codes shared by both sides, then each
    /// figure in a New variant and an Old variant, so both versions of a figure travel together on
    /// the same object.
    /// </summary>
    public class StruOneLineRecondPriberelDet
    {
        public string szTypeOrigData;

        /// <summary>
        /// bChkReconduireNew and bChkReconduireOld are plain bool, so unlike every other field here
        /// they cannot be blank, and Initialize sets them to false rather than null.
        /// </summary>
        public bool bChkReconduireNew;
        public string szLibelleDossier;
        public string szLibelleMission;
        public string szCodeMillesime;
        public string szLibelleActivite;
        public string szNomCollabo;
        /// <summary>
        /// Dates and numbers are nullable, so a blank value stays distinct from zero or a real
        /// date. Initialize relies on this by clearing them to null.
        /// </summary>
        public DateTime? vDateDebutNew;
        public DateTime? vDateFinNew;
        public int? vlNbreMinutesNew;
        public string szLibellePeriodicite;
        public int? vlNbreMinutesCumulNew;
        public int? vlQuantiemeNew;
        public string szCodeDossier;
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public string szCodePeriodiciteNew;
        public string szCodeCollaboNew;
        public string szCodeProduitNew;
        public int? vlNoEnregMisNew;
        public int? vlNoEnregMisOld;
        public int? vlNoEnregTub;
        public bool bChkReconduireOld;
        public string szCodeCollaboOld;
        public string szCodeProduitOld;
        public int? vlNbreMinutesOld;
        public int? vlNbreMinutesCumulOld;
        public string szCodePeriodiciteOld;
        public int? vlQuantiemeOld;
        public DateTime? vDateDebutOld;
        public DateTime? vDateFinOld;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;

        /// <summary>
        /// Clears every field: strings and nullable values to null, and both bool flags to false. A
        /// freshly constructed object already has these C# defaults, so the call matters when one
        /// instance is reused for the next line. Without it, the previous line's values would carry
        /// over.
        /// </summary>
        public void            Initialize()
        {
            szTypeOrigData = null;
            bChkReconduireNew = false;
            szLibelleDossier = null;
            szLibelleMission = null;
            szCodeMillesime = null;
            szLibelleActivite = null;
            szNomCollabo = null;
            vDateDebutNew = null;
            vDateFinNew = null;
            vlNbreMinutesNew = null;
            szLibellePeriodicite = null;
            vlNbreMinutesCumulNew = null;
            vlQuantiemeNew = null;
            szCodeDossier = null;
            vlNoEnregMbuNew = null;
            szRefGuidMbuNew = null;
            szCodePeriodiciteNew = null;
            szCodeCollaboNew = null;
            szCodeProduitNew = null;
            vlNoEnregMisNew = null;
            vlNoEnregMisOld = null;
            vlNoEnregTub = null;
            bChkReconduireOld = false;
            szCodeCollaboOld = null;
            szCodeProduitOld = null;
            vlNbreMinutesOld = null;
            vlNbreMinutesCumulOld = null;
            szCodePeriodiciteOld = null;
            vlQuantiemeOld = null;
            vDateDebutOld = null;
            vDateFinOld = null;
            vlNoEnregMbuOld = null;
            szRefGuidMbuOld = null;
        }
    }

    /// <summary>
    /// Same shape as StruOneLineRecondPriberelDet, but without szLibelleActivite and without the
    /// single vlNbreMinutesNew/Old. In their place are 48 numbered slots per side,
    /// vlNbreMinMoisNew01 to 48 and vlNbreMinMoisOld01 to 48. The slots are separate fields, not an
    /// array, so code that walks them must name each one, and a slot 49 would need a field on both
    /// sides and a line in Initialize.
    /// </summary>
    public class StruOneLineRecondPriberelGlob
    {
        public string szTypeOrigData;

        public bool bChkReconduireNew;
        public string szLibelleDossier;
        public string szLibelleMission;
        public string szCodeMillesime;
        public string szNomCollabo;
        public DateTime? vDateDebutNew;
        public DateTime? vDateFinNew;
        public string szLibellePeriodicite;
        public int? vlNbreMinutesCumulNew;
        public int? vlQuantiemeNew;
        public string szCodeDossier;
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public string szCodePeriodiciteNew;
        public string szCodeCollaboNew;
        public string szCodeProduitNew;
        public int? vlNoEnregMisNew;
        public int? vlNoEnregMisOld;
        public int? vlNoEnregTub;
        /// <summary>
        /// Each slot is nullable, so an empty slot stays null rather than 0. In C#, int? arithmetic
        /// with a null operand yields null, so 30 + null gives null, and a sum over the slots must
        /// handle nulls explicitly.
        /// </summary>
        public int? vlNbreMinMoisNew01;
        public int? vlNbreMinMoisNew02;
        public int? vlNbreMinMoisNew03;
        public int? vlNbreMinMoisNew04;
        public int? vlNbreMinMoisNew05;
        public int? vlNbreMinMoisNew06;
        public int? vlNbreMinMoisNew07;
        public int? vlNbreMinMoisNew08;
        public int? vlNbreMinMoisNew09;
        public int? vlNbreMinMoisNew10;
        public int? vlNbreMinMoisNew11;
        public int? vlNbreMinMoisNew12;
        public int? vlNbreMinMoisNew13;
        public int? vlNbreMinMoisNew14;
        public int? vlNbreMinMoisNew15;
        public int? vlNbreMinMoisNew16;
        public int? vlNbreMinMoisNew17;
        public int? vlNbreMinMoisNew18;
        public int? vlNbreMinMoisNew19;
        public int? vlNbreMinMoisNew20;
        public int? vlNbreMinMoisNew21;
        public int? vlNbreMinMoisNew22;
        public int? vlNbreMinMoisNew23;
        public int? vlNbreMinMoisNew24;
        public int? vlNbreMinMoisNew25;
        public int? vlNbreMinMoisNew26;
        public int? vlNbreMinMoisNew27;
        public int? vlNbreMinMoisNew28;
        public int? vlNbreMinMoisNew29;
        public int? vlNbreMinMoisNew30;
        public int? vlNbreMinMoisNew31;
        public int? vlNbreMinMoisNew32;
        public int? vlNbreMinMoisNew33;
        public int? vlNbreMinMoisNew34;
        public int? vlNbreMinMoisNew35;
        public int? vlNbreMinMoisNew36;
        public int? vlNbreMinMoisNew37;
        public int? vlNbreMinMoisNew38;
        public int? vlNbreMinMoisNew39;
        public int? vlNbreMinMoisNew40;
        public int? vlNbreMinMoisNew41;
        public int? vlNbreMinMoisNew42;
        public int? vlNbreMinMoisNew43;
        public int? vlNbreMinMoisNew44;
        public int? vlNbreMinMoisNew45;
        public int? vlNbreMinMoisNew46;
        public int? vlNbreMinMoisNew47;
        public int? vlNbreMinMoisNew48;
        /// <summary>
        /// The Old slots mirror the New slots one for one: slot n on the New side pairs with slot n
        /// on the Old side by number.
        /// </summary>
        public int? vlNbreMinMoisOld01;
        public int? vlNbreMinMoisOld02;
        public int? vlNbreMinMoisOld03;
        public int? vlNbreMinMoisOld04;
        public int? vlNbreMinMoisOld05;
        public int? vlNbreMinMoisOld06;
        public int? vlNbreMinMoisOld07;
        public int? vlNbreMinMoisOld08;
        public int? vlNbreMinMoisOld09;
        public int? vlNbreMinMoisOld10;
        public int? vlNbreMinMoisOld11;
        public int? vlNbreMinMoisOld12;
        public int? vlNbreMinMoisOld13;
        public int? vlNbreMinMoisOld14;
        public int? vlNbreMinMoisOld15;
        public int? vlNbreMinMoisOld16;
        public int? vlNbreMinMoisOld17;
        public int? vlNbreMinMoisOld18;
        public int? vlNbreMinMoisOld19;
        public int? vlNbreMinMoisOld20;
        public int? vlNbreMinMoisOld21;
        public int? vlNbreMinMoisOld22;
        public int? vlNbreMinMoisOld23;
        public int? vlNbreMinMoisOld24;
        public int? vlNbreMinMoisOld25;
        public int? vlNbreMinMoisOld26;
        public int? vlNbreMinMoisOld27;
        public int? vlNbreMinMoisOld28;
        public int? vlNbreMinMoisOld29;
        public int? vlNbreMinMoisOld30;
        public int? vlNbreMinMoisOld31;
        public int? vlNbreMinMoisOld32;
        public int? vlNbreMinMoisOld33;
        public int? vlNbreMinMoisOld34;
        public int? vlNbreMinMoisOld35;
        public int? vlNbreMinMoisOld36;
        public int? vlNbreMinMoisOld37;
        public int? vlNbreMinMoisOld38;
        public int? vlNbreMinMoisOld39;
        public int? vlNbreMinMoisOld40;
        public int? vlNbreMinMoisOld41;
        public int? vlNbreMinMoisOld42;
        public int? vlNbreMinMoisOld43;
        public int? vlNbreMinMoisOld44;
        public int? vlNbreMinMoisOld45;
        public int? vlNbreMinMoisOld46;
        public int? vlNbreMinMoisOld47;
        public int? vlNbreMinMoisOld48;
        public bool bChkReconduireOld;
        public string szCodeCollaboOld;
        public string szCodeProduitOld;
        public int? vlNbreMinutesCumulOld;
        public string szCodePeriodiciteOld;
        public int? vlQuantiemeOld;
        public DateTime? vDateDebutOld;
        public DateTime? vDateFinOld;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;

        /// <summary>
        /// Resets every field of this class: all 96 slots and the other nullable values to null,
        /// and both bool flags to false. Any field added to the class must also be added here, or a
        /// reused instance carries its old value into the next line.
        /// </summary>
        public void            Initialize()
        {
            szTypeOrigData = null;
            bChkReconduireNew = false;
            szLibelleDossier = null;
            szLibelleMission = null;
            szCodeMillesime = null;
            szNomCollabo = null;
            vDateDebutNew = null;
            vDateFinNew = null;
            szLibellePeriodicite = null;
            vlNbreMinutesCumulNew = null;
            vlQuantiemeNew = null;
            szCodeDossier = null;
            vlNoEnregMbuNew = null;
            szRefGuidMbuNew = null;
            szCodePeriodiciteNew = null;
            szCodeCollaboNew = null;
            szCodeProduitNew = null;
            vlNoEnregMisNew = null;
            vlNoEnregMisOld = null;
            vlNoEnregTub = null;
            vlNbreMinMoisNew01 = null;
            vlNbreMinMoisNew02 = null;
            vlNbreMinMoisNew03 = null;
            vlNbreMinMoisNew04 = null;
            vlNbreMinMoisNew05 = null;
            vlNbreMinMoisNew06 = null;
            vlNbreMinMoisNew07 = null;
            vlNbreMinMoisNew08 = null;
            vlNbreMinMoisNew09 = null;
            vlNbreMinMoisNew10 = null;
            vlNbreMinMoisNew11 = null;
            vlNbreMinMoisNew12 = null;
            vlNbreMinMoisNew13 = null;
            vlNbreMinMoisNew14 = null;
            vlNbreMinMoisNew15 = null;
            vlNbreMinMoisNew16 = null;
            vlNbreMinMoisNew17 = null;
            vlNbreMinMoisNew18 = null;
            vlNbreMinMoisNew19 = null;
            vlNbreMinMoisNew20 = null;
            vlNbreMinMoisNew21 = null;
            vlNbreMinMoisNew22 = null;
            vlNbreMinMoisNew23 = null;
            vlNbreMinMoisNew24 = null;
            vlNbreMinMoisNew25 = null;
            vlNbreMinMoisNew26 = null;
            vlNbreMinMoisNew27 = null;
            vlNbreMinMoisNew28 = null;
            vlNbreMinMoisNew29 = null;
            vlNbreMinMoisNew30 = null;
            vlNbreMinMoisNew31 = null;
            vlNbreMinMoisNew32 = null;
            vlNbreMinMoisNew33 = null;
            vlNbreMinMoisNew34 = null;
            vlNbreMinMoisNew35 = null;
            vlNbreMinMoisNew36 = null;
            vlNbreMinMoisNew37 = null;
            vlNbreMinMoisNew38 = null;
            vlNbreMinMoisNew39 = null;
            vlNbreMinMoisNew40 = null;
            vlNbreMinMoisNew41 = null;
            vlNbreMinMoisNew42 = null;
            vlNbreMinMoisNew43 = null;
            vlNbreMinMoisNew44 = null;
            vlNbreMinMoisNew45 = null;
            vlNbreMinMoisNew46 = null;
            vlNbreMinMoisNew47 = null;
            vlNbreMinMoisNew48 = null;
            vlNbreMinMoisOld01 = null;
            vlNbreMinMoisOld02 = null;
            vlNbreMinMoisOld03 = null;
            vlNbreMinMoisOld04 = null;
            vlNbreMinMoisOld05 = null;
            vlNbreMinMoisOld06 = null;
            vlNbreMinMoisOld07 = null;
            vlNbreMinMoisOld08 = null;
            vlNbreMinMoisOld09 = null;
            vlNbreMinMoisOld10 = null;
            vlNbreMinMoisOld11 = null;
            vlNbreMinMoisOld12 = null;
            vlNbreMinMoisOld13 = null;
            vlNbreMinMoisOld14 = null;
            vlNbreMinMoisOld15 = null;
            vlNbreMinMoisOld16 = null;
            vlNbreMinMoisOld17 = null;
            vlNbreMinMoisOld18 = null;
            vlNbreMinMoisOld19 = null;
            vlNbreMinMoisOld20 = null;
            vlNbreMinMoisOld21 = null;
            vlNbreMinMoisOld22 = null;
            vlNbreMinMoisOld23 = null;
            vlNbreMinMoisOld24 = null;
            vlNbreMinMoisOld25 = null;
            vlNbreMinMoisOld26 = null;
            vlNbreMinMoisOld27 = null;
            vlNbreMinMoisOld28 = null;
            vlNbreMinMoisOld29 = null;
            vlNbreMinMoisOld30 = null;
            vlNbreMinMoisOld31 = null;
            vlNbreMinMoisOld32 = null;
            vlNbreMinMoisOld33 = null;
            vlNbreMinMoisOld34 = null;
            vlNbreMinMoisOld35 = null;
            vlNbreMinMoisOld36 = null;
            vlNbreMinMoisOld37 = null;
            vlNbreMinMoisOld38 = null;
            vlNbreMinMoisOld39 = null;
            vlNbreMinMoisOld40 = null;
            vlNbreMinMoisOld41 = null;
            vlNbreMinMoisOld42 = null;
            vlNbreMinMoisOld43 = null;
            vlNbreMinMoisOld44 = null;
            vlNbreMinMoisOld45 = null;
            vlNbreMinMoisOld46 = null;
            vlNbreMinMoisOld47 = null;
            vlNbreMinMoisOld48 = null;
            bChkReconduireOld = false;
            szCodeCollaboOld = null;
            szCodeProduitOld = null;
            vlNbreMinutesCumulOld = null;
            szCodePeriodiciteOld = null;
            vlQuantiemeOld = null;
            vDateDebutOld = null;
            vDateFinOld = null;
            vlNoEnregMbuOld = null;
            szRefGuidMbuOld = null;
        }
    }

    /// <summary>
    /// Options and results for two model operations. The title and code strings, the duration
    /// fields and the b* option flags are set before the operation, and the two fields ending in
    /// Result sit apart at the end.
    /// </summary>
    public class StruEnregMisInMod
    {
        /// <summary>
        /// lNbreMoisInBudgetOfMission is a plain int, so it cannot be blank and Initialize sets it
        /// to 0. The nullable vlNbreMoisInBudgetForModele next to it is not touched by Initialize.
        /// </summary>
        public int lNbreMoisInBudgetOfMission;
        public int? vlNbreMoisInBudgetForModele;
        public string szLibelleZoneDureeModele;
        public string szTitreForEnregMissionCommeModeleForForm;
        public string szCodeModeleForEnregMissionCommeModele;
        public string szCodeModeleForAppliquerModeleOnMission;
        public string szTitreForAppliquerModeleOnMissionForForm;
        public bool bAvecAttributsFacturation;
        public bool bAvecAttributsBudget;
        public bool bAvecListeActivitesBudget;
        public bool bAvecListeReglesMission;
        public bool bAvecListeActivitesPrevuesLettMiss;
        public bool bAvecActivitesPrevuesFacturation;
        public bool bAvecReferentielActPrevFact;
        public bool bSaisieModifDateDebFinBudgetOnMis;
        public string szTypeGestionBudgetMissionForAppliquer;
        /// <summary>
        /// A reference to a WinForms TextBox, not a copy of its text. Reading it later sees
        /// whatever the control holds at that moment, and it is null until a caller assigns it.
        /// </summary>
        public TextBox txtDureeModele;
        public DateTime? vDateDebutBudget;
        public DateTime? vDateFinBudget;

        public bool bAppliquerModeleOnMissionResult;
        public bool bEnregistrerCommeModeleFromMissionResult;

        /// <summary>
        /// Resets the month count, the eight option flags, the budget type, both budget dates and
        /// both result flags. It leaves vlNbreMoisInBudgetForModele, szLibelleZoneDureeModele, the
        /// four title and code strings and txtDureeModele as they are, so on a reused instance
        /// those keep their earlier values unless the caller sets them.
        /// </summary>
        public void            Initialize()
        {
            lNbreMoisInBudgetOfMission = 0;
            bAvecAttributsFacturation = false;
            bAvecAttributsBudget = false;
            bAvecListeActivitesBudget = false;
            bAvecListeReglesMission = false;
            bAvecListeActivitesPrevuesLettMiss = false;
            bAvecActivitesPrevuesFacturation = false;
            bAvecReferentielActPrevFact = false;
            bSaisieModifDateDebFinBudgetOnMis = false;
            szTypeGestionBudgetMissionForAppliquer = null;
            vDateDebutBudget = null;
            vDateFinBudget = null;
            bAppliquerModeleOnMissionResult = false;
            bEnregistrerCommeModeleFromMissionResult = false;
        }
    }

    public class StruAjoutModPriberelMiss
    {
        public string szTypeGestionBudgetModele;
        public int? vlNbreMoisInBudgetForModele;
        public string szCodeModele;
        public string szLibelleZoneDureeModele;

        public string szLibelleTypeGestionBudget;

        /// <summary>
        /// Changes no field. A new instance keeps the C# defaults, all null, and a reused one keeps
        /// whatever it held, so callers set each field themselves.
        /// </summary>
        public void            Initialize() { }
    }

    /// <summary>
    /// Container for one processing pass. It owns the line buffers, option holders, recordsets and
    /// table objects that the members below create or fill, and it depends on the ArgumentsDAO and
    /// ClassesDAO passed to its constructor.
    /// </summary>
    public class StruRecondPriberel
    {
        /// <summary>
        /// strArg and strFiltrePrcp01 are created by Initialize and then replaced by
        /// RensStruFiltrePrcp01. RensDatasDossierMissionBudget and
        /// RensCodeApplicationTmiForCreePriberel read through them.
        /// </summary>
        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLineRepartPriberelDet strOneLineRepartPriberelDet;
        public StruOneLineRepartPriberelGlob strOneLineRepartPriberelGlob;
        public StruOneLineRecondPriberelDet strOneLineRecondPriberelDet;
        public StruOneLineRecondPriberelGlob strOneLineRecondPriberelGlob;
        public StruEnregMisInMod strEnregMisInMod;
        public StruAjoutModPriberelMiss strAjoutModPriberelMiss;
        /// <summary>
        /// Initialize only constructs these three recordsets as new RecordsetClass objects. Each
        /// call to Initialize replaces them with fresh ones.
        /// </summary>
        public ADODB.Recordset rcdRecond;
        public ADODB.Recordset rcdColumn;
        public ADODB.Recordset rcdTmi;

        /// <summary>
        /// Of this group, Initialize resets only bAddLineInGrid and szOrigDataRecondBudgetBudget.
        /// </summary>
        public bool bReconduire;
        public bool bAddLineInGrid;
        public string szOrigDataRecondBudgetBudget;
        public int lNoZoneInError;
        public int lNbreLinesReconduites;
        public int lNoEnregTub;
        public int lNoEnregMisForTca;
        /// <summary>
        /// These are separate from the same-named fields on the line buffers, and the code here
        /// does not copy values between them.
        /// </summary>
        public int? vlNoEnregMisOld;
        public int? vlNoEnregMisNew;
        public string szCodeDossierOrModele;

        /// <summary>
        /// Of this group, Initialize sets only bAffAllMissionWithoutDate and bTraitementLettMiss,
        /// both to false. The rest keep the C# defaults on a new object and their earlier values on
        /// a reused one.
        /// </summary>
        public string szTypeGestionBudgetMissionReconduit;
        public int? vlYearForRecondPriberel;
        public bool bCreePriberel;
        public string szTypeGestionBudgetMissionCree;
        public int? vlYearForCreePriberel;
        public int lNbreLinesForCreePriberel;
        public string szCodeModeleForCreePriberel;
        public string szCodeApplicationTmiForCreePriberel;
        /// <summary>
        /// These three fields and viGrpEnregMissOnModWhatDatas are filled only by
        /// RensDatasDossierMissionBudget.
        /// </summary>
        public int? vlNoEnregMisForBudgetsTempsMissionsDossier;
        public int? vlYearForBudgetsTempsMissionsDossier;
        public string szCodeDossierForBudgetsTempsMissionsDossier;
        public bool bAffAllMissionWithoutDate;
        public bool bTraitementLettMiss;
        public bool bLettMissDossierEstModifiable;
        public int? viGrpEnregMissOnModWhatDatas;
        public bool bPriseEnComptePeriodeCongesForPriberel;
        public bool bBudgetRecondDecalerOneYear;

        public bool bUpdatePriseEnComptePeriodeCongesForPriberel;
        /// <summary>
        /// References to WinForms labels. Writing to them changes what the form shows, and they
        /// stay null until a caller assigns them, because Initialize does not set them.
        /// </summary>
        public Label lblTotalPourcentage;
        public Label lblTotalHeure;
        public double?  vlfPourcentageTotRepartition;
        public bool bEffectuerRepartition;
        /// <summary>
        /// lNbreMinutesTotalesRepart is a plain int, while vlNbreMinutesTotalesRepartitionMission
        /// is nullable, so only the second can mark an absent total.
        /// </summary>
        public int lNbreMinutesTotalesRepart;
        public int? vlNbreMinutesTotalesRepartitionMission;
        public bool bLineUsedInPlanning;
        public int lNoLastLineInError;
        public int? vlNoEnregPrdVpdForAdd;
        /// <summary>
        /// The v prefix here is on a string, which is already nullable without a ? suffix.
        /// </summary>
        public string vszCodeCollaboVpdForAdd;
        public int? vlNoEnregMbuVpdForAdd;
        public DateTime? vDateDebutBudgetMisForAdd;
        public DateTime? vDateFinBudgetMisForAdd;
        public string szTypeTraitementRepart;
        public int? vlNoEnregMaxTbe;
        public string szCodeAppliRepart;

        public int? vlTcaMogNumeroMois;
        public DateTime? vTcaDatePourColonne;

        public string szMessSuppl;

        /// <summary>
        /// Table objects, created anew by each Initialize without any Initialize call of their own,
        /// so data from an earlier run is dropped.
        /// </summary>
        public BillingDAO.Tables.TableModPlanFact strMof;
        public BillingDAO.Tables.TableMissions strMis;
        public BillingDAO.Tables.TableMissionAutre strMia;
        public BillingDAO.Tables.TableGroupes strGrp;
        public BillingDAO.Tables.TableMissionCode strMic;
        public BillingDAO.Tables.TableMissionMillesime strMim;
        /// <summary>
        /// Distinct from lNoEnregTub, and Initialize does not reset it.
        /// </summary>
        public  int lNoEnregTubFromTmi;

        /// <summary>
        /// Created by Initialize with the same ArgumentsDAO and ClassesDAO as this object.
        /// </summary>
        public BillingDAO.LibrariesBdd.StruRcdDest strRcdDestTub;

        /// <summary>
        /// Private properties set only by the constructor. Initialize passes them to StruArg and
        /// StruRcdDest, so every object built here works against the same pair.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Only stores the two dependencies and builds nothing. Every member stays at its C#
        /// default until Initialize or the Rens* methods run.
        /// </summary>
        public StruRecondPriberel(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Copies four values from strFiltrePrcp01.strRemplirTba into this object's fields. They
        /// are int? and string values, so the copy is a snapshot, and later changes to the source
        /// are not seen until this is called again.
        /// </summary>
        public void RensDatasDossierMissionBudget()
        {
            vlNoEnregMisForBudgetsTempsMissionsDossier = strFiltrePrcp01.strRemplirTba.vlNoEnregMisForBudgetsTempsMissionsDossierFrm;
            vlYearForBudgetsTempsMissionsDossier = strFiltrePrcp01.strRemplirTba.vlYearForBudgetsTempsMissionsDossierFrm;
            szCodeDossierForBudgetsTempsMissionsDossier = strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm;
            viGrpEnregMissOnModWhatDatas = strFiltrePrcp01.strRemplirTba.viGrpEnregMissOnModWhatDatasFrm;
        }

        /// <summary>
        /// Reads from whichever StruArg is current: the one built by Initialize, or the one passed
        /// to RensStruFiltrePrcp01 if that ran afterwards.
        /// </summary>
        public void RensCodeApplicationTmiForCreePriberel()
        {
            szCodeApplicationTmiForCreePriberel = strArg.strArgConst.vszCodeApplicationTmiFrm;
        }

        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            // Replaces the StruArg that Initialize built with the caller's.
            this.strArg = strArgArg;
            // The library object is built from a value on ArgumentsDAO and used only for the call
            // below.
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 oAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // ArgumentsDAO.strFiltrePrcp01 is passed by ref, so the call may change that shared
            // field as well. Its return value becomes this object's strFiltrePrcp01, which means
            // the filter lives in two places afterwards.
            strFiltrePrcp01 = oAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Builds new buffers and recordsets and resets a few flags. Counters such as
        /// lNbreLinesReconduites and lNoZoneInError, and flags such as bReconduire and bCreePriberel,
        /// are not reset here. They keep values from any earlier run on the same instance.
        /// </summary>
        public void                 Initialize()
        {
            // All members are constructed first and initialized afterwards, so each Initialize
            // call below runs on an object that already exists. Running this after
            // RensStruFiltrePrcp01 throws away the StruArg and filter that it set.
            this.strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();

            strOneLineRepartPriberelDet = new StruOneLineRepartPriberelDet();
            strOneLineRepartPriberelGlob = new StruOneLineRepartPriberelGlob();

            strOneLineRecondPriberelDet = new StruOneLineRecondPriberelDet();
            strOneLineRecondPriberelGlob = new StruOneLineRecondPriberelGlob();

            strEnregMisInMod = new StruEnregMisInMod();
            strAjoutModPriberelMiss = new StruAjoutModPriberelMiss();

            rcdRecond = new ADODB.RecordsetClass();
            rcdColumn = new ADODB.RecordsetClass();

            rcdTmi = new ADODB.RecordsetClass();

            // strArg.Initialize runs on the StruArg just built from this object's ArgumentsDAO and
            // ClassesDAO.
            strArg.Initialize();
            strFiltrePrcp01.Initialize();

            strOneLineRepartPriberelGlob.Initialize();
            strOneLineRepartPriberelDet.Initialize();

            strOneLineRecondPriberelDet.Initialize();
            strOneLineRecondPriberelGlob.Initialize();

            strEnregMisInMod.Initialize();
            strAjoutModPriberelMiss.Initialize();

            strRcdDestTub = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            // The destination structure is bound to the "tub" table, which matches
            // strOneLineRecondPriberel*.vlNoEnregTub and lNoEnregTub.
            strRcdDestTub.Initialize("tub");

            // Together with the next two assignments, these are the only scalar fields of this
            // class that Initialize resets.
            bTraitementLettMiss = false;
            bAffAllMissionWithoutDate = false;

            bAddLineInGrid = false;
            szOrigDataRecondBudgetBudget = null;

            // strMof is declared first but created last here. None of the six table objects gets
            // an Initialize call.
            strMis = new BillingDAO.Tables.TableMissions();
            strMia = new BillingDAO.Tables.TableMissionAutre();
            strGrp = new BillingDAO.Tables.TableGroupes();
            strMic = new BillingDAO.Tables.TableMissionCode();
            strMim = new BillingDAO.Tables.TableMissionMillesime();
            strMof = new BillingDAO.Tables.TableModPlanFact();
        }
    }
}
