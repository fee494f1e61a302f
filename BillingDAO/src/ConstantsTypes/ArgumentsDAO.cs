/*
 * Defines plain data records that bundle values, and in StruModeleBudget also Windows Forms
 * controls, grids and ADODB recordsets. Most line records keep a New and an Old copy of each value
 * side by side. Each record type has an Initialize method that puts its fields back to a known
 * starting state before reuse. StruModeleBudget is built with an ArgumentsDAO and a ClassesDAO,
 * and its Initialize passes both to its argument block and destination record, then creates and
 * resets its nested line records. RensStruFiltrePrcp01 fills the main filter from the
 * ArgumentsDAO, and calling Initialize afterwards replaces that filter and the argument block with
 * freshly initialized ones.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;

namespace BillingDAO.ConstantsTypes
{
    #region ENREGISTRMT Librairies
    /// <summary>
    /// Line record holding szNomCollaboNew and the code, periodicity, cumulated minutes and
    /// quantieme values, plus 48 nullable monthly values for the New side and 48 for the Old side.
    /// A null slot stays distinct from zero, so a month left empty and a month holding 0 can be
    /// told apart.
    /// </summary>
    public class StruOneLineModPriberelGlob
    {
        public string szNomCollaboNew;
        /// <summary>
        /// The month slots run from 01 to 48 on each side as separate fields rather than an array,
        /// so code that walks them must name each one. Adding a slot means adding it both here and
        /// in Initialize.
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
        public string szLibellePeriodiciteNew;
        public int? vlNbreMinutesCumulNew;
        public int? vlQuantiemeNew;
        /// <summary>
        /// Old counterparts of the New month slots, numbered 01 to 48 the same way, so each New
        /// slot has an Old slot with the same number.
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
        public string szCodeCollaboNew;
        /// <summary>
        /// vlNoEnregCmb and vlNoEnregTbe have no New or Old suffix, so a single value serves both
        /// sides of the line.
        /// </summary>
        public int? vlNoEnregCmb;
        public int? vlNoEnregTbe;
        public string szCodeCollaboOld;
        public int? vlNbreMinutesCumulOld;
        public int? vlQuantiemeOld;
        /// <summary>
        /// The Mbu record is identified twice on each side: by a nullable record number and by a
        /// string GUID reference.
        /// </summary>
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;
        public string szCodePeriodiciteNew;
        public string szCodePeriodiciteOld;
        /// <summary>
        /// Sets every field back to null, including all 96 month slots, so a reused instance
        /// carries nothing over from the previous line. Every field here is a string or a nullable
        /// int, so null is the only reset state needed.
        /// </summary>
        public void Initialize()
        {
            this.szNomCollaboNew = null;
            this.vlNbreMinMoisNew01 = null;
            this.vlNbreMinMoisNew02 = null;
            this.vlNbreMinMoisNew03 = null;
            this.vlNbreMinMoisNew04 = null;
            this.vlNbreMinMoisNew05 = null;
            this.vlNbreMinMoisNew06 = null;
            this.vlNbreMinMoisNew07 = null;
            this.vlNbreMinMoisNew08 = null;
            this.vlNbreMinMoisNew09 = null;
            this.vlNbreMinMoisNew10 = null;
            this.vlNbreMinMoisNew11 = null;
            this.vlNbreMinMoisNew12 = null;
            this.vlNbreMinMoisNew13 = null;
            this.vlNbreMinMoisNew14 = null;
            this.vlNbreMinMoisNew15 = null;
            this.vlNbreMinMoisNew16 = null;
            this.vlNbreMinMoisNew17 = null;
            this.vlNbreMinMoisNew18 = null;
            this.vlNbreMinMoisNew19 = null;
            this.vlNbreMinMoisNew20 = null;
            this.vlNbreMinMoisNew21 = null;
            this.vlNbreMinMoisNew22 = null;
            this.vlNbreMinMoisNew23 = null;
            this.vlNbreMinMoisNew24 = null;
            this.vlNbreMinMoisNew25 = null;
            this.vlNbreMinMoisNew26 = null;
            this.vlNbreMinMoisNew27 = null;
            this.vlNbreMinMoisNew28 = null;
            this.vlNbreMinMoisNew29 = null;
            this.vlNbreMinMoisNew30 = null;
            this.vlNbreMinMoisNew31 = null;
            this.vlNbreMinMoisNew32 = null;
            this.vlNbreMinMoisNew33 = null;
            this.vlNbreMinMoisNew34 = null;
            this.vlNbreMinMoisNew35 = null;
            this.vlNbreMinMoisNew36 = null;
            this.vlNbreMinMoisNew37 = null;
            this.vlNbreMinMoisNew38 = null;
            this.vlNbreMinMoisNew39 = null;
            this.vlNbreMinMoisNew40 = null;
            this.vlNbreMinMoisNew41 = null;
            this.vlNbreMinMoisNew42 = null;
            this.vlNbreMinMoisNew43 = null;
            this.vlNbreMinMoisNew44 = null;
            this.vlNbreMinMoisNew45 = null;
            this.vlNbreMinMoisNew46 = null;
            this.vlNbreMinMoisNew47 = null;
            this.vlNbreMinMoisNew48 = null;
            this.szLibellePeriodiciteNew = null;
            this.vlNbreMinutesCumulNew = null;
            this.vlQuantiemeNew = null;
            this.vlNbreMinMoisOld01 = null;
            this.vlNbreMinMoisOld02 = null;
            this.vlNbreMinMoisOld03 = null;
            this.vlNbreMinMoisOld04 = null;
            this.vlNbreMinMoisOld05 = null;
            this.vlNbreMinMoisOld06 = null;
            this.vlNbreMinMoisOld07 = null;
            this.vlNbreMinMoisOld08 = null;
            this.vlNbreMinMoisOld09 = null;
            this.vlNbreMinMoisOld10 = null;
            this.vlNbreMinMoisOld11 = null;
            this.vlNbreMinMoisOld12 = null;
            this.vlNbreMinMoisOld13 = null;
            this.vlNbreMinMoisOld14 = null;
            this.vlNbreMinMoisOld15 = null;
            this.vlNbreMinMoisOld16 = null;
            this.vlNbreMinMoisOld17 = null;
            this.vlNbreMinMoisOld18 = null;
            this.vlNbreMinMoisOld19 = null;
            this.vlNbreMinMoisOld20 = null;
            this.vlNbreMinMoisOld21 = null;
            this.vlNbreMinMoisOld22 = null;
            this.vlNbreMinMoisOld23 = null;
            this.vlNbreMinMoisOld24 = null;
            this.vlNbreMinMoisOld25 = null;
            this.vlNbreMinMoisOld26 = null;
            this.vlNbreMinMoisOld27 = null;
            this.vlNbreMinMoisOld28 = null;
            this.vlNbreMinMoisOld29 = null;
            this.vlNbreMinMoisOld30 = null;
            this.vlNbreMinMoisOld31 = null;
            this.vlNbreMinMoisOld32 = null;
            this.vlNbreMinMoisOld33 = null;
            this.vlNbreMinMoisOld34 = null;
            this.vlNbreMinMoisOld35 = null;
            this.vlNbreMinMoisOld36 = null;
            this.vlNbreMinMoisOld37 = null;
            this.vlNbreMinMoisOld38 = null;
            this.vlNbreMinMoisOld39 = null;
            this.vlNbreMinMoisOld40 = null;
            this.vlNbreMinMoisOld41 = null;
            this.vlNbreMinMoisOld42 = null;
            this.vlNbreMinMoisOld43 = null;
            this.vlNbreMinMoisOld44 = null;
            this.vlNbreMinMoisOld45 = null;
            this.vlNbreMinMoisOld46 = null;
            this.vlNbreMinMoisOld47 = null;
            this.vlNbreMinMoisOld48 = null;
            this.szCodeCollaboNew = null;
            this.vlNoEnregCmb = null;
            this.vlNoEnregTbe = null;
            this.szCodeCollaboOld = null;
            this.vlNbreMinutesCumulOld = null;
            this.vlQuantiemeOld = null;
            this.vlNoEnregMbuNew = null;
            this.szRefGuidMbuNew = null;
            this.vlNoEnregMbuOld = null;
            this.szRefGuidMbuOld = null;
            this.szCodePeriodiciteNew = null;
            this.szCodePeriodiciteOld = null;
        }
    }

    /// <summary>
    /// Line record pairing a New and an Old product code for an activity. It holds the Moa record
    /// number and GUID once, and the Prd record number and GUID for each side; the activity label
    /// exists only on the New side.
    /// </summary>
    public class StruOneLineModeleFactActPrev
    {
        public string szLibelleActiviteNew;
        public string szCodeProduitActiviteNew;
        public string szCodeProduitActiviteOld;
        public int? vlNoEnregMoa;
        public string szRefGuidMoa;
        public int? vlNoEnregPrdNew;
        public string szRefGuidPrdNew;
        public int? vlNoEnregPrdOld;
        public string szRefGuidPrdOld;
        /// <summary>
        /// Resets all nine fields to null.
        /// </summary>
        public void Initialize()
        {
            this.szLibelleActiviteNew = null;
            this.szCodeProduitActiviteNew = null;
            this.szCodeProduitActiviteOld = null;
            this.vlNoEnregMoa = null;
            this.szRefGuidMoa = null;
            this.vlNoEnregPrdNew = null;
            this.szRefGuidPrdNew = null;
            this.vlNoEnregPrdOld = null;
            this.szRefGuidPrdOld = null;
        }
    }

    /// <summary>
    /// Detailed line record in two blocks. The labels szLibelleActiviteNew, szNomCollaboNew and
    /// szLibellePeriodiciteNew, and vlNoEnregCmb, exist only in the New block. The Old block
    /// repeats the product, collaborator and periodicity codes, the minutes, the quantieme and the
    /// Mbu identifiers.
    /// </summary>
    public class StruOneLineModPriberelDet
    {
        public string szLibelleActiviteNew;
        public string szNomCollaboNew;
        public string szLibellePeriodiciteNew;
        /// <summary>
        /// vlNbreMinutesNew and vlNbreMinutesCumulNew are stored independently; nothing in this
        /// record derives the cumulated value from the single one.
        /// </summary>
        public int? vlNbreMinutesNew;
        public int? vlNbreMinutesCumulNew;
        public int? vlQuantiemeNew;
        public string szCodeProduitNew;
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public string szCodePeriodiciteNew;
        public string szCodeCollaboNew;
        public int? vlNoEnregCmb;

        public string szCodeProduitOld;
        public string szCodeCollaboOld;
        public string szCodePeriodiciteOld;
        public int? vlNbreMinutesOld;
        public int? vlNbreMinutesCumulOld;
        public int? vlQuantiemeOld;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;
        /// <summary>
        /// Clears every field of both blocks to null.
        /// </summary>
        public void Initialize()
        {
            this.szLibelleActiviteNew = null;
            this.szNomCollaboNew = null;
            this.szLibellePeriodiciteNew = null;
            this.vlNbreMinutesNew = null;
            this.vlNbreMinutesCumulNew = null;
            this.vlQuantiemeNew = null;
            this.szCodeProduitNew = null;
            this.vlNoEnregMbuNew = null;
            this.szRefGuidMbuNew = null;
            this.szCodePeriodiciteNew = null;
            this.szCodeCollaboNew = null;
            this.vlNoEnregCmb = null;

            this.szCodeProduitOld = null;
            this.szCodeCollaboOld = null;
            this.szCodePeriodiciteOld = null;
            this.vlNbreMinutesOld = null;
            this.vlNbreMinutesCumulOld = null;
            this.vlQuantiemeOld = null;
            this.vlNoEnregMbuOld = null;
            this.szRefGuidMbuOld = null;
        }
    }
    /// <summary>
    /// Plan line record holding each rule attribute as a New and an Old value. Account, category
    /// and analytic section code and label also have a third Pcdt copy. vlNoEnregMod and vszGuidMod
    /// appear once, and vlNoEnregCaf exists for both sides.
    /// </summary>
    public class StruOneLineModPlanFact
    {
        public string vszCodeCategorieNew;
        public string vszCodeCommentaireNew;
        public string vszLibelleRegleNew;
        public int? vlMoisRegleNew;
        /// <summary>
        /// bChkPourcentageNew is a plain bool, so it has no unset state and Initialize falls back
        /// to false. vlfMontantNew is nullable, so a missing amount stays distinct from 0.0.
        /// </summary>
        public bool bChkPourcentageNew;
        public double? vlfMontantNew;
        public string vszCodeCompteNew;
        public string vszCodeSectionAnalytiqueNew;
        public string vszLibelleSectionAnalytiqueNew;
        public string vszCodeStatistiqueNew;
        public int? vlNumeroOrdreNew;
        public int? vlRegroupementNew;
        public int? vlRangNew;
        public int? vlNoEnregMod;
        public string vszGuidMod;
        public string vszCodeCategorieOld;
        public string vszCodeCommentaireOld;
        public string vszLibelleRegleOld;
        public int? vlMoisRegleOld;
        public bool bChkPourcentageOld;
        public double? vlfMontantOld;
        public string vszCodeCompteOld;
        public string vszCodeSectionAnalytiqueOld;
        public string vszLibelleSectionAnalytiqueOld;
        public string vszCodeStatistiqueOld;
        public int? vlNumeroOrdreOld;
        public int? vlRegroupementOld;
        public int? vlRangOld;
        public int? vlNoEnregCafNew;
        public int? vlNoEnregCafOld;
        public string vszCodeComptePcdt;
        public string vszCodeCategoriePcdt;
        public string vszCodeSectionAnalytiquePcdt;
        public string vszLibelleSectionAnalytiquePcdt;
        /// <summary>
        /// Sets the rule attributes back to null and the two percentage flags to false; those flags
        /// are the only non-nullable fields of the record.
        /// </summary>
        public void Initialize()
        {
            this.vszCodeCategorieNew = null;
            this.vszCodeCommentaireNew = null;
            this.vszLibelleRegleNew = null;
            this.vlMoisRegleNew = null;
            this.bChkPourcentageNew = false;
            this.vlfMontantNew = null;
            this.vszCodeCompteNew = null;
            this.vszCodeSectionAnalytiqueNew = null;
            this.vszLibelleSectionAnalytiqueNew = null;
            this.vszCodeStatistiqueNew = null;
            this.vlNumeroOrdreNew = null;
            this.vlRegroupementNew = null;
            this.vlRangNew = null;
            this.vlNoEnregMod = null;
            this.vszGuidMod = null;

            this.vszCodeCategorieOld = null;
            this.vszCodeCommentaireOld = null;
            this.vszLibelleRegleOld = null;
            this.vlMoisRegleOld = null;
            this.bChkPourcentageOld = false;
            this.vlfMontantOld = null;
            this.vszCodeCompteOld = null;
            this.vszCodeSectionAnalytiqueOld = null;
            this.vszCodeStatistiqueOld = null;
            this.vlNumeroOrdreOld = null;
            this.vlRegroupementOld = null;
            this.vlRangOld = null;
            this.vlNoEnregCafNew = null;
            this.vlNoEnregCafOld = null;
            this.vszCodeComptePcdt = null;
            this.vszCodeCategoriePcdt = null;
            this.vszCodeSectionAnalytiquePcdt = null;
            this.vszLibelleSectionAnalytiquePcdt = null;
        }
    }
    #endregion ENREGISTRMT

    /// <summary>
    /// Cette classe regroupe aussi bien les paramètres d'entrée que les paramètres de sortie de la procédure "GestionModeleBudget()"
    /// </summary>
    public class StruModeleBudget
    {
        /// <summary>
        /// Both properties are set only by the constructor, which does not check them.
        /// RensStruFiltrePrcp01 dereferences ArgumentsDAO directly, so a null passed to the
        /// constructor surfaces there as a NullReferenceException.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; } = null;
        private ClassesDAO ClassesDAO { get; set; } = null;
        /// <summary>
        /// strArg is assigned both by Initialize and by RensStruFiltrePrcp01, so whichever runs
        /// last decides its value.
        /// </summary>
        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        /// <summary>
        /// The controls and grids here are never created or cleared by Initialize. They stay null
        /// on a new instance until assigned, and they keep their value across later Initialize
        /// calls.
        /// </summary>
        public System.Windows.Forms.TreeView trvTreeView;
        public System.Windows.Forms.ContextMenuStrip contextMenuModeRglt;
        public StruOneLineModeleFactActPrev strOneLineModeleFactActPrev;
        public StruOneLineModPriberelDet strOneLineModPriberelDet;
        public StruOneLineModPriberelGlob strOneLineModPriberelGlob;
        public StruOneLineModPlanFact strOneLineModPlanFact;
        public StruPropagRegles strPropagRegles;
        public CustomDataGridView grdDataGridFactActPrev;
        public CustomDataGridView grdDataGridPlanFact;
        public CustomDataGridView grdDataGridBudgetGlobal;
        public CustomDataGridView grdDataGridActivites;
        public string szCodeAppliForPriberelGlob;
        /// <summary>
        /// Initialize sets this to clGrdWithoutGrid.
        /// </summary>
        public EnumTypeGridForModele enumTypeGridForModele;

        /// <summary>
        /// Initialize does not touch these flags and counters. On a new instance they start at
        /// false and 0, and on reuse they keep their last values.
        /// </summary>
        public bool bTableauSauvegarde;
        public bool bDroitsLectureSeule;
        public bool bModifModeleBudgetTempsFrm;
        public int lNoEnregLigne;
        public int lIndiceLigne;
        public int lNoZoneInError;
        public Tables.TableModPlanFact strMof;
        public Tables.TableModeleActPrev strMoa;
        public Tables.TableDossiers strDosEntite;
        public Tables.TableDossierSuppl strDopEntite;
        /// <summary>
        /// Initialize creates this record with the DAO objects and initializes it with the argument
        /// "tbl". lNoEnregTbl is reset to 0 in the same call.
        /// </summary>
        public BillingDAO.LibrariesBdd.StruRcdDest strRcdDestTbl;
        public int lNoEnregTbl;
        /// <summary>
        /// Initialize replaces both recordsets with new ADODB.Recordset objects.
        /// </summary>
        public ADODB.Recordset rcdMod;
        public ADODB.Recordset rcdMog;
        /// <summary>
        /// The three Vpd values are not reset by Initialize.
        /// </summary>
        public int? vlNoEnregPrdVpdForActivitesPriberelAdd;
        public string vszCodeCollaboVpdForActivitesPriberelAdd;
        public int? vlNoEnregMbuVpdForActivitesPriberelAdd;
        public string vszLblTxtDureeModeleInMonths;           //utilisée en retour de la fonction GestionModeleBudget()
        public string vszLibelleOngletAttributPriberel;
        /// <summary>
        /// Initialize resets bRechargerTableauPlanFact, bColumnRangVisible and
        /// bColumnCodeSectAnaVisible to false. bFactActPrevActivation and bReglesACRABULIActivation
        /// are left as they were.
        /// </summary>
        public bool bRechargerTableauPlanFact;
        /// <summary>
        /// Initialize replaces this with a new ClsDatasExeCpt01 and makes no further call on it.
        /// </summary>
        public ClsDatasExeCpt01 clsDatasExeCpt01;
        public bool bFactActPrevActivation;
        public bool bReglesACRABULIActivation;
        public bool bColumnRangVisible;
        public bool bColumnCodeSectAnaVisible;
        /// <summary>
        /// Initialize sets this to "GRAPHIQUE_MODELE", and nothing else in this class changes it.
        /// </summary>
        public string vszCodeApplicationForTbl;

        /// <summary>
        /// Only stores the two DAO objects. The nested records stay null until Initialize runs, so
        /// Initialize must be called before any of them is used.
        /// </summary>
        public StruModeleBudget(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Stores the caller's StruArg, then builds an AppliFiltrePrcp01 on the ArgumentsDAO's
        /// DatasCopyFilesOdbcVALBEDOR. That library fills the filter starting from
        /// ArgumentsDAO.strFiltrePrcp01, which is passed by ref, so the call can also write back
        /// into the ArgumentsDAO's own filter. The returned value becomes this.strFiltrePrcp01.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            this.strArg = strArgArg;
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 objAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.strFiltrePrcp01 = objAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref this.ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Creates each nested record first and only then calls Initialize on them, so every
        /// Initialize runs on a fresh object. strMoa, strMof, strDosEntite and strDopEntite are
        /// created but get no Initialize call. Running this after RensStruFiltrePrcp01 discards the
        /// argument block and filter that method set.
        /// </summary>
        public void Initialize()
        {
            this.clsDatasExeCpt01 = new ClsDatasExeCpt01();
            // StruArg and, below, StruRcdDest both receive the DAO objects stored by the
            // constructor.
            this.strArg = new StruArg(this.ArgumentsDAO, this.ClassesDAO);
            this.strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            this.strOneLineModeleFactActPrev = new StruOneLineModeleFactActPrev();
            this.strOneLineModPriberelDet = new StruOneLineModPriberelDet();
            this.strOneLineModPriberelGlob = new StruOneLineModPriberelGlob();
            this.strOneLineModPlanFact = new StruOneLineModPlanFact();
            this.strPropagRegles = new StruPropagRegles();

            this.strMoa = new BillingDAO.Tables.TableModeleActPrev();
            this.strMof = new BillingDAO.Tables.TableModPlanFact();
            this.strDosEntite = new Tables.TableDossiers();
            this.strDopEntite = new Tables.TableDossierSuppl();
            this.enumTypeGridForModele = EnumTypeGridForModele.clGrdWithoutGrid;
            this.strRcdDestTbl = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            this.rcdMod = new ADODB.Recordset();
            this.rcdMog = new ADODB.Recordset();

            this.strArg.Initialize();
            this.strFiltrePrcp01.Initialize();
            this.strOneLineModeleFactActPrev.Initialize();
            this.strOneLineModPriberelDet.Initialize();
            this.strOneLineModPriberelGlob.Initialize();
            this.strOneLineModPlanFact.Initialize();
            this.strPropagRegles.Initialize();
            this.strRcdDestTbl.Initialize("tbl");
            this.bRechargerTableauPlanFact = false;
            this.bColumnRangVisible = false;
            this.bColumnCodeSectAnaVisible = false;
            this.vszCodeApplicationForTbl = "GRAPHIQUE_MODELE";
            lNoEnregTbl = 0;
        }
    }


    /// <summary>
    /// Wrapper holding a single plan record. strMof is null until Initialize, and each call
    /// replaces it with a new TableModPlanFact without calling Initialize on it.
    /// </summary>
    public class StruGestionModele
    {
        public Tables.TableModPlanFact strMof;
        public void Initialize()
        {
            this.strMof = new BillingDAO.Tables.TableModPlanFact();
        }
    }

    /// <summary>
    /// Groups four mission table records. Each stays null until Initialize, which creates new ones
    /// without calling any Initialize on them.
    /// </summary>
    public class StruOneMission
    {
        public Tables.TableMissionCode strMic;
        public Tables.TableMissionMillesime strMim;
        public Tables.TableMissions strMis;
        public Tables.TableMissionAutre strMia;

        public void Initialize()
        {
            this.strMic = new BillingDAO.Tables.TableMissionCode();
            this.strMim = new BillingDAO.Tables.TableMissionMillesime();
            this.strMis = new BillingDAO.Tables.TableMissions();
            this.strMia = new BillingDAO.Tables.TableMissionAutre();
        }
    }


    /// <summary>
    /// Parameter set made of dates, bRupt flags, ResFrm selection numbers, viGrp values and bChkAff
    /// display flags. Initialize sets up only the three nested CalneLia.BillingCore structures. The
    /// nullable dates and numbers and the bool flags start as null and false on a new instance, and
    /// keep their last values on reuse.
    /// </summary>
    public class StruEtatsPriberelValues
    {
        public DateTime? vDateDebut;
        public DateTime? vDateFin;
        public string szCodeModeValorisation;
        public bool bRuptMission;
        public bool bRuptActivite;
        public bool bRuptCollabo;
        public bool bRuptExpertSignataire;
        public bool bRuptRspDossier;
        public bool bChkValorisation;
        public bool bImpressionDetail;
        public int? vlNoEnregEntResFrm;
        public int? vlNoEnregGrpResFrm;
        public int? vlNoEnregDosResFrm;
        public int? vlNoEnregMicResFrm;
        public int? vlNoEnregMimDebutResFrm;
        public int? vlNoEnregMimFinResFrm;
        public int? vlNoEnregEquResFrm;
        public int? vlNoEnregColResFrm;
        public int? vlQuantiemeResFrm;
        public int? vlNoEnregMbuResFrm;
        public int? vlNoEnregPrdResFrm;
        public int? viGrpDosArchiveResFrm;
        public int? viGrpColArchiveResFrm;
        public int? viGrpStatutMissionVerrouResFrm;
        public int? viGrpStatutMissionClotureResFrm;
        public int? viGrpStatutBudgetMissionVerrouResFrm;
        public int? viGrpStatutBudgetMissionClotureResFrm;
        public int? viGrpDateDebutMission;
        public int? viGrpDateFinMission;
        public int? viGrpDateVerrouillageMission;
        /// <summary>
        /// Mission start, end and lock dates each get several separate nullable fields, one per
        /// suffix, rather than one date plus a comparison code.
        /// </summary>
        public DateTime? vDateDebMissDateInfEgale;
        public DateTime? vDateDebMissDateEgale;
        public DateTime? vDateFinMissDateSupEgale;
        public DateTime? vDateFinMissDateEgale;
        public DateTime? vDateVerrMissSupEgale;
        public DateTime? vDateVerrMissInfEgale;
        public DateTime? vDateVerrMissEgale;
        public bool bChkAffDatasSupplOnEtat01ResFrm;
        public bool bChkAffNomCompteClientResFrm;
        public bool bChkAffCodeDossierResFrm;
        public bool bChkAffRaisonSocialeDossierResFrm;
        public bool bChkAffNomRespDossierResFrm;
        public bool bChkAffExpNomComptableSignResFrm;
        public string vszCodeExpSignataire;
        public string vszCodeRspDossier;
        public CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCat;
        public CalneLia.BillingCore.ConstantsTypes.StruSelStatutLigProdEnCours strSelStatutLigProdEnCours;
        public CalneLia.BillingCore.ConstantsTypes.StruAffZoneLibre strAffZoneLibre;
        /// <summary>
        /// Creates all three nested structures first, then calls Initialize on each. The scalar
        /// fields of this class are left unchanged.
        /// </summary>
        public void Initialize() 
        {
            this.strSelProdCat = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
            this.strSelStatutLigProdEnCours = new CalneLia.BillingCore.ConstantsTypes.StruSelStatutLigProdEnCours();
            this.strAffZoneLibre = new CalneLia.BillingCore.ConstantsTypes.StruAffZoneLibre();
            this.strSelProdCat.Initialize();
            this.strSelStatutLigProdEnCours.Initialize();
            this.strAffZoneLibre.Initialize();
        }



    }
}
