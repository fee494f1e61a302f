/*
 * Builds and holds the data-access helpers of the billing layer, with one public property for each
 * helper and the shared ArgumentsDAO kept by the constructor. The constructor only stores the
 * arguments. No helper exists until LoadClassesDAO runs twenty-two private load steps in a fixed
 * order, each step filling one group of properties. Every helper except four is created with the
 * shared arguments and a reference back to this container, so it can reach its siblings through
 * the public properties. Because helpers get the container while it is still being filled, the
 * load order decides which siblings are already set when each helper is built.
 */
using BillingDAO.Missions;
using BillingDAO.Others;
using CalneLia.BillingCore.FileCopier;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// The public setters let any code holding this object swap a helper after loading. The class
    /// itself assigns helpers only inside its load methods, and FichierXml01 is the one property
    /// that two of those methods assign.
    /// </summary>
    public class ClassesDAO
    {
        /// <summary>
        /// Private, and written only by the constructor. The value kept here is the one every
        /// container-aware helper receives. The three types from the BillingCore.FileCopier and
        /// BillingCore.Database namespaces are given only its DatasCopyFilesOdbcVALBEDOR member.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Assigned first in the whole loading sequence. Helpers built later that read Library
        /// through the container find it set, while Library's own constructor runs before any other
        /// property is assigned.
        /// </summary>
        public Library Library { get; set; }
        /// <summary>
        /// Written fully qualified because BillingCore.Database has no using directive here. It is
        /// built from DatasCopyFilesOdbcVALBEDOR together with the CopyLibraries object, so the two
        /// are tied together at load time.
        /// </summary>
        public CalneLia.BillingCore.Database.CoalaIni CoalaIni { get; set; }
        /// <summary>
        /// Unqualified, so its type resolves through BillingDAO.Libraries or one of the three
        /// imported namespaces. Unlike CoalaIni, it takes the full arguments and the container.
        /// </summary>
        public CoalaIni02 CoalaIni02 { get; set; }
        /// <summary>
        /// The only helper built with no arguments at all, so it gets nothing from ArgumentsDAO or
        /// from this container when it is constructed.
        /// </summary>
        public CopyLibrary CopyLibrary { get; set; }
        /// <summary>
        /// Created from the DatasCopyFilesOdbcVALBEDOR member alone, so its construction does not
        /// involve this container. The object stored here is then passed into CoalaIni.
        /// </summary>
        public CopyLibraries CopyLibraries { get; set; }
        /// <summary>
        /// Database helpers from BillingDAO.LibrariesBdd, written fully qualified. LoadLibraries
        /// builds them right after CopyLibrary, in the same order in which they are declared here.
        /// </summary>
        public BillingDAO.LibrariesBdd.LibraryBdd LibraryBdd { get; set; }
        public BillingDAO.LibrariesBdd.RensStructTables RensStructTables { get; set; }
        public BillingDAO.LibrariesBdd.RechEnregTables RechEnregTables { get; set; }
        public BillingDAO.LibrariesBdd.UpdateTables03 UpdateTables03 { get; set; }
        public BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        public BillingDAO.LibrariesBdd.SupprTablesTemp01 SupprTablesTemp01 { get; set; }
        public BillingDAO.LibrariesBdd.RechEnregTablesTemp01 RechEnregTablesTemp01 { get; set; }
        public BillingDAO.LibrariesBdd.RenvQryTablesTempo01 RenvQryTablesTempo01 { get; set; }
        public BillingDAO.LibrariesBdd.RensEnregTables01 RensEnregTables01 { get; set; }
        public BillingDAO.LibrariesBdd.RechEnregTables03 RechEnregTables03 { get; set; }
        public BillingDAO.LibrariesBdd.ParametreGI01 ParametreGI01 { get; set; }
        public BillingDAO.LibrariesBdd.ParametreGI03 ParametreGI03 { get; set; }
        /// <summary>
        /// Also from BillingCore.Database and, like CoalaIni, created from
        /// DatasCopyFilesOdbcVALBEDOR alone, so it gets no reference to this container.
        /// LibraryXml02 below is given the arguments and the container instead.
        /// </summary>
        public CalneLia.BillingCore.Database.LibraryXml LibraryXml { get; set; }
        public LibraryXml02 LibraryXml02 { get; set; }
        /// <summary>
        /// Declared among the library helpers although its type is in BillingDAO.Temps.
        /// LoadLibraries and LoadTemps both assign it, so once LoadClassesDAO finishes it holds the
        /// object made in LoadTemps. Helpers built between the two steps see the earlier object if
        /// they read it while being constructed.
        /// </summary>
        public BillingDAO.Temps.FichierXml01 FichierXml01 { get; set; }
        /// <summary>
        /// These unqualified types resolve through the enclosing BillingDAO.Libraries namespace or
        /// the Missions, Others and FileCopier imports. A new type with the same simple name in two
        /// of those namespaces would make the reference ambiguous and stop it compiling.
        /// </summary>
        public EtatsPdf01 EtatsPdf01 { get; set; }
        public RibIban RibIban { get; set; }
        public Devise01 Devise01 { get; set; }
        public   ContenuRepertoire01 ContenuRepertoire01 { get; set; }
        public ContenuRepertoire02 ContenuRepertoire02 { get; set; }
        public ContenuRepertoire03 ContenuRepertoire03 { get; set; }
        public DeleteFolder01 DeleteFolder01 { get; set; }
        public ShellDAO ShellDAO { get; set; }

        #region Missions

        /// <summary>
        /// Written fully qualified even though BillingDAO.Missions is imported. LoadMissions builds
        /// them second, right after the library helpers, so those are already set when the mission
        /// helpers are constructed.
        /// </summary>
        public BillingDAO.Missions.GestionMissions01 GestionMissions01 { get; set; }
        public BillingDAO.Missions.GestionMissions02 GestionMissions02 { get; set; }
        public BillingDAO.Missions.GestionMissions03 GestionMissions03 { get; set; }
        public BillingDAO.Missions.GestionMissions04 GestionMissions04 { get; set; }
        public BillingDAO.Missions.Honoraires01 Honoraires01 { get; set; }
        public BillingDAO.Missions.Honoraires02 Honoraires02 { get; set; }
        public BillingDAO.Missions.Missions01 Missions01 { get; set; }
        public BillingDAO.Missions.Missions02 Missions02 { get; set; }
        public BillingDAO.Missions.Missions03 Missions03 { get; set; }
        public BillingDAO.Missions.Missions04 Missions04 { get; set; }
        public BillingDAO.Missions.Missions05 Missions05 { get; set; }
        public BillingDAO.Missions.Missions06 Missions06 { get; set; }
        public BillingDAO.Missions.Missions07 Missions07 { get; set; }
        public BillingDAO.Missions.Missions08 Missions08 { get; set; }
        public BillingDAO.Missions.Missions09 Missions09 { get; set; }
        public BillingDAO.Missions.Missions10 Missions10 { get; set; }
        public BillingDAO.Missions.Missions11 Missions11 { get; set; }
        public BillingDAO.Missions.TransfertMissions01 TransfertMissions01 { get; set; }
        public BillingDAO.Missions.TransfertMissions02 TransfertMissions02 { get; set; }

        #endregion

        #region Others
        /// <summary>
        /// Three helpers from BillingDAO.Others, which is also imported yet written out in full.
        /// LoadOthers builds them third in the sequence.
        /// </summary>
        public BillingDAO.Others.ClassesAppli01 ClassesAppli01 { get; set; }
        public BillingDAO.Others.ClassesAppli02 ClassesAppli02 { get; set; }
        public BillingDAO.Others.ClassesAppli03 ClassesAppli03 { get; set; }
        #endregion

        #region GMajStruBase
        /// <summary>
        /// The region is labelled GMajStruBase, while the namespace and the load method have no G.
        /// These eleven helpers are built fourth, after Others and before any report or invoice
        /// helper.
        /// </summary>
        public BillingDAO.MajStruBase.MajStruBase01 MajStruBase01 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase02 MajStruBase02 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase03 MajStruBase03 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase04 MajStruBase04 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase05 MajStruBase05 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase06 MajStruBase06 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase07 MajStruBase07 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase08 MajStruBase08 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase09 MajStruBase09 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase10 MajStruBase10 { get; set; }
        public BillingDAO.MajStruBase.MajStruBase11 MajStruBase11 { get; set; }
        #endregion

        #region ElementsFacturation
        /// <summary>
        /// The three ElementsFacturation helpers and the two EtatFactu helpers share one namespace
        /// and one load step, which runs fifth.
        /// </summary>
        public BillingDAO.ElementsFacturation.ElementsFacturation01 ElementsFacturation01 { get; set; }
        public BillingDAO.ElementsFacturation.ElementsFacturation02 ElementsFacturation02 { get; set; }
        public BillingDAO.ElementsFacturation.ElementsFacturation03 ElementsFacturation03 { get; set; }
        public BillingDAO.ElementsFacturation.EtatFactu01 EtatFactu01 { get; set; }
        public BillingDAO.ElementsFacturation.EtatFactu02 EtatFactu02 { get; set; }
        #endregion

        #region EtatsGI2Priberel
        /// <summary>
        /// Report helpers built by LoadEtatsPriberel, sixth in the sequence. The TempsDuSite and
        /// Tgi properties declared later in this same region are built by a different step,
        /// LoadTempsDuSiteTgi.
        /// </summary>
        public BillingDAO.EtatsGI2Priberel.EtatPriberel01 EtatPriberel01 { get; set; } 
        public BillingDAO.EtatsGI2Priberel.EtatPriberel02 EtatPriberel02 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberel03 EtatPriberel03 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberel04 EtatPriberel04 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelPlannCollMois01 EtatPriberelPlannCollMois01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelPlannSem01 EtatPriberelPlannSem01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelPerfColl01 EtatPriberelPerfColl01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelSynPriberelReaFac01 EtatPriberelSynPriberelReaFac01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelTrim01 EtatPriberelTrim01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelTrim02 EtatPriberelTrim02 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelTrim03 EtatPriberelTrim03 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatGraphDossMiss01 EtatGraphDossMiss01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatGraphPlanChargeColl01 EtatGraphPlanChargeColl01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPlanChargeColl01 EtatPlanChargeColl01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPlanChargeColl02 EtatPlanChargeColl02 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPlanChargeColl03 EtatPlanChargeColl03 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelMois01 EtatPriberelMois01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelMois02 EtatPriberelMois02 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelMois03 EtatPriberelMois03 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelAn01 EtatPriberelAn01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelAn02 EtatPriberelAn02 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelAn03 EtatPriberelAn03 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelActBudgNonReal01 EtatPriberelActBudgNonReal01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelAbsencesCollEqu01 EtatPriberelAbsencesCollEqu01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelLstMisDos01 EtatPriberelLstMisDos01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.EtatPriberelLstActMisDos01 EtatPriberelLstActMisDos01 { get; set; }
        /// <summary>
        /// Budgets types declared in the reports region and loaded by LoadEtatsPriberel.
        /// </summary>
        public BillingDAO.Budgets.EtatsFrmPriberel01 EtatsFrmPriberel01 {get; set;}
        public BillingDAO.Budgets.EtatsFrmPriberel02 EtatsFrmPriberel02 { get; set; }
        /// <summary>
        /// Declared after the form helpers but built by LoadTempsDuSiteTgi. The numbers run 01, 03,
        /// then 05 to 12, so code that walks these properties by number cannot assume an unbroken
        /// range.
        /// </summary>
        public BillingDAO.EtatsGI2Priberel.TempsDuSite01 TempsDuSite01 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite03 TempsDuSite03 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite05 TempsDuSite05 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite06 TempsDuSite06 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite07 TempsDuSite07 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite08 TempsDuSite08 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite09 TempsDuSite09 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite10 TempsDuSite10 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite11 TempsDuSite11 { get; set; }
        public BillingDAO.EtatsGI2Priberel.TempsDuSite12 TempsDuSite12 { get; set; }
        /// <summary>
        /// The Tgi numbering skips 09, 26 to 28, 32 and 33. Check each property on its own when
        /// adding or moving one, because the next number is not always the next property.
        /// </summary>
        public BillingDAO.TgiEtats.Tgi01 Tgi01 { get; set; }
        public BillingDAO.TgiEtats.Tgi02 Tgi02 { get; set; }
        /// <summary>
        /// Declared from the EtatsGI2Priberel namespace, as are Tgi06 to Tgi11; the remaining Tgi
        /// properties use TgiEtats.
        /// </summary>
        public BillingDAO.EtatsGI2Priberel.Tgi03 Tgi03 { get; set; }
        public BillingDAO.TgiEtats.Tgi04 Tgi04 { get; set; }
        public BillingDAO.TgiEtats.Tgi05 Tgi05 { get; set; }
        public BillingDAO.EtatsGI2Priberel.Tgi06 Tgi06 { get; set; }
        public BillingDAO.EtatsGI2Priberel.Tgi07 Tgi07 { get; set; }
        public BillingDAO.EtatsGI2Priberel.Tgi08 Tgi08 { get; set; }
        /// <summary>
        /// Comes straight after Tgi08, because no Tgi09 property is declared.
        /// </summary>
        public BillingDAO.EtatsGI2Priberel.Tgi10 Tgi10 { get; set; }
        public BillingDAO.EtatsGI2Priberel.Tgi11 Tgi11 { get; set; }
        public BillingDAO.TgiEtats.Tgi12 Tgi12 { get; set; }
        public BillingDAO.TgiEtats.Tgi13 Tgi13 { get; set; }
        public BillingDAO.TgiEtats.Tgi14 Tgi14 { get; set; }
        public BillingDAO.TgiEtats.Tgi15 Tgi15 { get; set; }
        public BillingDAO.TgiEtats.Tgi16 Tgi16 { get; set; }
        public BillingDAO.TgiEtats.Tgi17 Tgi17 { get; set; }
        public BillingDAO.TgiEtats.Tgi18 Tgi18 { get; set; }
        public BillingDAO.TgiEtats.Tgi19 Tgi19 { get; set; }
        public BillingDAO.TgiEtats.Tgi20 Tgi20 { get; set; }
        public BillingDAO.TgiEtats.Tgi21 Tgi21 { get; set; }
        public BillingDAO.TgiEtats.Tgi22 Tgi22 { get; set; }
        public BillingDAO.TgiEtats.Tgi23 Tgi23 { get; set; }
        public BillingDAO.TgiEtats.Tgi24 Tgi24 { get; set; }
        public BillingDAO.TgiEtats.Tgi25 Tgi25 { get; set; }
        /// <summary>
        /// Tgi25 is followed by Tgi29 here, and further down Tgi31 is followed by Tgi34.
        /// </summary>
        public BillingDAO.TgiEtats.Tgi29 Tgi29 { get; set; }
        public BillingDAO.TgiEtats.Tgi30 Tgi30 { get; set; }
        public BillingDAO.TgiEtats.Tgi31 Tgi31 { get; set; }
        public BillingDAO.TgiEtats.Tgi34 Tgi34 { get; set; }
        public BillingDAO.TgiEtats.Tgi35 Tgi35 { get; set; }
        public BillingDAO.TgiEtats.Tgi36 Tgi36 { get; set; }
        public BillingDAO.TgiEtats.Tgi37 Tgi37 { get; set; }
        public BillingDAO.TgiEtats.Tgi38 Tgi38 { get; set; }
        public BillingDAO.TgiEtats.Tgi39 Tgi39 { get; set; }
        public BillingDAO.TgiEtats.Tgi40 Tgi40 { get; set; }
        public BillingDAO.TgiEtats.Tgi41 Tgi41 { get; set; }
        public BillingDAO.TgiEtats.Tgi42 Tgi42 { get; set; }
        public BillingDAO.TgiEtats.Tgi43 Tgi43 { get; set; }
        public BillingDAO.TgiEtats.Tgi44 Tgi44 { get; set; }
        /// <summary>
        /// Two TgiEtats helpers without a Tgi number. LoadTempsDuSiteTgi builds them last, after
        /// Tgi44.
        /// </summary>
        public BillingDAO.TgiEtats.ListeFactures01 ListeFactures01 { get; set; }
        public BillingDAO.TgiEtats.PlanFacturation01 PlanFacturation01 { get; set; }
        #endregion

        #region ImprModeleFactAndMP100

        /// <summary>
        /// Declared in the same region as the MP100 helpers but built by a separate step,
        /// LoadImprFact. LoadClassesDAO calls that step only after LoadTemps, near the end of the
        /// sequence, while LoadMP100 runs much earlier.
        /// </summary>
        public BillingDAO.ImprModeleFactAndMP100.ImprFact01 ImprFact01 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact02 ImprFact02 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact03 ImprFact03 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact04 ImprFact04 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact05 ImprFact05 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact06 ImprFact06 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact07 ImprFact07 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact08 ImprFact08 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact09 ImprFact09 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.ImprFact10 ImprFact10 { get; set; }
        /// <summary>
        /// Seven numbered MP100Factures helpers plus MP100Cabinet01 and MP100Tiers01. LoadMP100
        /// builds all of them right after the Tgi step.
        /// </summary>
        public BillingDAO.ImprModeleFactAndMP100.MP100Factures01 MP100Factures01 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Factures02 MP100Factures02 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Factures03 MP100Factures03 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Factures04 MP100Factures04 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Factures05 MP100Factures05 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Factures06 MP100Factures06 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Factures07 MP100Factures07 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Cabinet01 MP100Cabinet01 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.MP100Tiers01 MP100Tiers01 { get; set; }
        #endregion

        #region Factures
        /// <summary>
        /// LoadFactures builds these eleven helpers right after LoadMP100. Every MP100 helper is
        /// therefore set when they are constructed, while no ImprFact helper is set yet.
        /// </summary>
        public BillingDAO.Factures.Factures01 Factures01 { get; set; }
        public BillingDAO.Factures.Factures02 Factures02 { get; set; }
        public BillingDAO.Factures.Factures03 Factures03 { get; set; }
        public BillingDAO.Factures.Factures04 Factures04 { get; set; }
        public BillingDAO.Factures.Factures05 Factures05 { get; set; }
        public BillingDAO.Factures.Factures06 Factures06 { get; set; }
        public BillingDAO.Factures.FacturationAnp01 FacturationAnp01 { get; set; }
        public BillingDAO.Factures.FacturationAnp02 FacturationAnp02 { get; set; }
        public BillingDAO.Factures.FactureManuelle01 FactureManuelle01 { get; set; }
        public BillingDAO.Factures.FactureManuelle02 FactureManuelle02 { get; set; }
        public BillingDAO.Factures.Acompte01 Acompte01 { get; set; }
        #endregion

        #region DevisWord
        /// <summary>
        /// Eight DevisWord helpers, built tenth by LoadDevisWord in numeric order.
        /// </summary>
        public BillingDAO.DevisWord.DevisWord01 DevisWord01 { get; set; }
        public BillingDAO.DevisWord.DevisWord02 DevisWord02 { get; set; }
        public BillingDAO.DevisWord.DevisWord03 DevisWord03 { get; set; }
        public BillingDAO.DevisWord.DevisWord04 DevisWord04 { get; set; }
        public BillingDAO.DevisWord.DevisWord05 DevisWord05 { get; set; }
        public BillingDAO.DevisWord.DevisWord06 DevisWord06 { get; set; }
        public BillingDAO.DevisWord.DevisWord07 DevisWord07 { get; set; }
        public BillingDAO.DevisWord.DevisWord08 DevisWord08 { get; set; }
        #endregion

        #region BudgetsActivites
        /// <summary>
        /// The largest group. LoadBudgetsActivites builds these fifty-six helpers eleventh: the
        /// BudgetsActivites, BudgetsDossier, Calendriers, GestionBudgets, LettMiss, ModelesBudgets,
        /// RecondBudgets and RepartBudgets series, plus a few single helpers.
        /// </summary>
        public BillingDAO.Budgets.BudgetsActivites00 BudgetsActivites00 { get; set; }
        public BillingDAO.Budgets.BudgetsActivites01 BudgetsActivites01 { get; set; }
        public BillingDAO.Budgets.BudgetsActivites02 BudgetsActivites02 { get; set; }
        public BillingDAO.Budgets.BudgetsActivites03 BudgetsActivites03 { get; set; }
        public BillingDAO.Budgets.BudgetsActivites04 BudgetsActivites04 { get; set; }
        public BillingDAO.Budgets.BudgetsDossier01 BudgetsDossier01 { get; set; }
        public BillingDAO.Budgets.BudgetsDossier02 BudgetsDossier02 { get; set; }
        public BillingDAO.Budgets.BudgetsDossier03 BudgetsDossier03 { get; set; }
        public BillingDAO.Budgets.BudgetsDossier04 BudgetsDossier04 { get; set; }
        public BillingDAO.Budgets.Calendriers01 Calendriers01 { get; set; }
        public BillingDAO.Budgets.Calendriers02 Calendriers02 { get; set; }
        public BillingDAO.Budgets.Calendriers03 Calendriers03 { get; set; }
        public BillingDAO.Budgets.Calendriers04 Calendriers04 { get; set; }
        public BillingDAO.Budgets.GestionBudgets00 GestionBudgets00 { get; set; }
        public BillingDAO.Budgets.GestionBudgets01 GestionBudgets01 { get; set; }
        public BillingDAO.Budgets.GestionBudgets02 GestionBudgets02 { get; set; }
        public BillingDAO.Budgets.GestionBudgets03 GestionBudgets03 { get; set; }
        public BillingDAO.Budgets.GestionBudgets04 GestionBudgets04 { get; set; }
        public BillingDAO.Budgets.GestionBudgets05 GestionBudgets05 { get; set; }
        public BillingDAO.Budgets.GestionBudgets06 GestionBudgets06 { get; set; }
        public BillingDAO.Budgets.GestionBudgets07 GestionBudgets07 { get; set; }
        public BillingDAO.Budgets.GestionBudgets08 GestionBudgets08 { get; set; }
        public BillingDAO.Budgets.GestionBudgets09 GestionBudgets09 { get; set; }
        public BillingDAO.Budgets.GestionBudgets10 GestionBudgets10 { get; set; }
        public BillingDAO.Budgets.GestionBudgets11 GestionBudgets11 { get; set; }
        public BillingDAO.Budgets.LettMiss01 LettMiss01 { get; set; }
        public BillingDAO.Budgets.LettMiss02 LettMiss02 { get; set; }
        public BillingDAO.Budgets.LettMiss03 LettMiss03 { get; set; }
        public BillingDAO.Budgets.LettMiss04 LettMiss04 { get; set; }
        public BillingDAO.Budgets.LettMiss05 LettMiss05 { get; set; }
        public BillingDAO.Budgets.LettMiss06 LettMiss06 { get; set; }
        public BillingDAO.Budgets.LettMiss07 LettMiss07 { get; set; }
        public BillingDAO.Budgets.LettMiss08 LettMiss08 { get; set; }
        public BillingDAO.Budgets.LettMiss09 LettMiss09 { get; set; }
        public BillingDAO.Budgets.LettMiss10 LettMiss10 { get; set; }
        public BillingDAO.Budgets.LettMiss11 LettMiss11 { get; set; }
        /// <summary>
        /// Typed from BillingDAO.ImprModeleFactAndMP100, yet declared and built with the budget
        /// helpers, between LettMiss11 and ModelesBudgets01. They therefore exist before
        /// LoadImprFact runs, although they share its namespace.
        /// </summary>
        public BillingDAO.ImprModeleFactAndMP100.NuPerCpteurAnnee01 NuPerCpteurAnnee01 { get; set; }
        public BillingDAO.ImprModeleFactAndMP100.NuPerCpteurMois01 NuPerCpteurMois01 { get; set; }
        public BillingDAO.Budgets.ModelesBudgets01 ModelesBudgets01 { get; set; }
        public BillingDAO.Budgets.ModelesBudgets02 ModelesBudgets02 { get; set; }
        public BillingDAO.Budgets.ModelesBudgets03 ModelesBudgets03 { get; set; }
        public BillingDAO.Budgets.ModelesBudgets04 ModelesBudgets04 { get; set; }
        public BillingDAO.Budgets.ModelesBudgets05 ModelesBudgets05 { get; set; }
        public BillingDAO.Budgets.ModelesBudgets06 ModelesBudgets06 { get; set; }
        public BillingDAO.Budgets.RecondBudgets01 RecondBudgets01 { get; set; }
        public BillingDAO.Budgets.RecondBudgets02 RecondBudgets02 { get; set; }
        public BillingDAO.Budgets.RecondBudgets03 RecondBudgets03 { get; set; }
        public BillingDAO.Budgets.RecondBudgets04 RecondBudgets04 { get; set; }
        public BillingDAO.Budgets.RepartBudgets01 RepartBudgets01 { get; set; }
        public BillingDAO.Budgets.RepartBudgets02 RepartBudgets02 { get; set; }
        public BillingDAO.Budgets.RepartBudgets03 RepartBudgets03 { get; set; }
        public BillingDAO.Budgets.CreerBudgetRafale01 CreerBudgetRafale01 { get; set; }
        public BillingDAO.Budgets.EquipesPriberel01 EquipesPriberel01 { get; set; }
        public BillingDAO.Budgets.EquipesPriberel02 EquipesPriberel02 { get; set; }
        public BillingDAO.Budgets.ReporterHeures01 ReporterHeures01 { get; set; }
        public BillingDAO.Budgets.ReporterHeures02 ReporterHeures02 { get; set; }

        #endregion

        #region PrelvtSEPA
        /// <summary>
        /// Twelve PrelvtSEPA helpers, built twelfth by LoadPrelvtSEPA in numeric order.
        /// </summary>
        public BillingDAO.PrelvtSEPA.PrelvtSEPA01 PrelvtSEPA01 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA02 PrelvtSEPA02 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA03 PrelvtSEPA03 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA04 PrelvtSEPA04 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA05 PrelvtSEPA05 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA06 PrelvtSEPA06 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA07 PrelvtSEPA07 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA08 PrelvtSEPA08 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA09 PrelvtSEPA09 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA10 PrelvtSEPA10 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA11 PrelvtSEPA11 { get; set; }
        public BillingDAO.PrelvtSEPA.PrelvtSEPA12 PrelvtSEPA12 { get; set; }

        #endregion

        #region Collab
        /// <summary>
        /// Four Collabo helpers from the Collab namespace. The type prefix differs from the
        /// namespace and region name, so a search by one name does not find the other. LoadCollab
        /// builds them thirteenth.
        /// </summary>
        public BillingDAO.Collab.Collabo01 Collabo01 { get; set; }
        public BillingDAO.Collab.Collabo02 Collabo02 { get; set; }
        public BillingDAO.Collab.Collabo03 Collabo03 { get; set; }
        public BillingDAO.Collab.Collabo04 Collabo04 { get; set; }
        #endregion

        #region

        /// <summary>
        /// The region opening this block has no label. The fifteen GestionCodeProduit helpers and
        /// the six GestionDatasHistoEntCol helpers come from DatasHistoCollEntiteProduits and are
        /// built fourteenth by LoadDatasHistoCollEntiteProduits.
        /// </summary>
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit01 GestionCodeProduit01 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit02 GestionCodeProduit02 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit03 GestionCodeProduit03 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit04 GestionCodeProduit04 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit05 GestionCodeProduit05 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit06 GestionCodeProduit06 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit07 GestionCodeProduit07 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit08 GestionCodeProduit08 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit09 GestionCodeProduit09 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit10 GestionCodeProduit10 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit11 GestionCodeProduit11 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit12 GestionCodeProduit12 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit13 GestionCodeProduit13 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit14 GestionCodeProduit14 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit15 GestionCodeProduit15 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol01 GestionDatasHistoEntCol01 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol02 GestionDatasHistoEntCol02 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol03 GestionDatasHistoEntCol03 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol04 GestionDatasHistoEntCol04 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol05 GestionDatasHistoEntCol05 { get; set; }
        public BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol06 GestionDatasHistoEntCol06 { get; set; }

        #endregion

        #region ObligationsLegales
        /// <summary>
        /// This type shares its simple name with its property and lives in a namespace ending in
        /// Lib. It and the three SynchroObligations helpers are built fifteenth.
        /// </summary>
        public BillingDAO.ObligationsLegalesLib.ObligationsLegales ObligationsLegales { get; set; }
        public BillingDAO.ObligationsLegalesLib.SynchroObligations01 SynchroObligations01 { get; set; }
        public BillingDAO.ObligationsLegalesLib.SynchroObligations02 SynchroObligations02 { get; set; }
        public BillingDAO.ObligationsLegalesLib.SynchroObligations03 SynchroObligations03 { get; set; }
        #endregion

        #region Temps

        /// <summary>
        /// Helpers from BillingDAO.Temps, built sixteenth by LoadTemps. That step also creates
        /// FichierXml01 again, which is declared earlier with the library helpers.
        /// </summary>
        public BillingDAO.Temps.ChgtMission01 ChgtMission01 { get; set; }
        public BillingDAO.Temps.ControleGiTempsMdb01 ControleGiTempsMdb01 { get; set; }
        public BillingDAO.Temps.ControleGiTempsMdb02 ControleGiTempsMdb02 { get; set; }
        public BillingDAO.Temps.CorrigerGUID01 CorrigerGUID01 { get; set; }
        public BillingDAO.Temps.FichierSaisieTP01 FichierSaisieTP01 { get; set; }
        public BillingDAO.Temps.FichierSaisieTP03 FichierSaisieTP03 { get; set; }
        public BillingDAO.Temps.FichierSaisieTP04 FichierSaisieTP04 { get; set; }
        public BillingDAO.Temps.GenerXmlCmi01 GenerXmlCmi01 { get; set; }
        public BillingDAO.Temps.GenerXmlCmi02 GenerXmlCmi02 { get; set; }
        public BillingDAO.Temps.GenerXmlCmi03 GenerXmlCmi03 { get; set; }
        public BillingDAO.Temps.GenerXmlTP01 GenerXmlTP01 { get; set; }
        public BillingDAO.Temps.GestionTempCtrlTemps10 GestionTempCtrlTemps10 { get; set; }
        public BillingDAO.Temps.Quadratus01 Quadratus01 { get; set; }
        public BillingDAO.Temps.Quadratus02 Quadratus02 { get; set; }
        public BillingDAO.Temps.RecupXmlAcr01 RecupXmlAcr01 { get; set; }
        public BillingDAO.Temps.RecupXmlCmi01 RecupXmlCmi01 { get; set; }
        public BillingDAO.Temps.RecupXmlCmi02 RecupXmlCmi02 { get; set; }
        public BillingDAO.Temps.RecupXmlTP01 RecupXmlTP01 { get; set; }
        public BillingDAO.Temps.RecupXmlTP02 RecupXmlTP02 { get; set; }
        public BillingDAO.Temps.RenameFieldMdb01 RenameFieldMdb01 { get; set; }
        public BillingDAO.Temps.RenameFieldMdb02 RenameFieldMdb02 { get; set; }
        public BillingDAO.Temps.RenameFieldMdb03 RenameFieldMdb03 { get; set; }
        public BillingDAO.Temps.RenameFieldMdb04 RenameFieldMdb04 { get; set; }
        /// <summary>
        /// These two Stru helpers have no number suffix, unlike the rest of this group.
        /// </summary>
        public BillingDAO.Temps.StruCtrlTempsColl StruCtrlTempsColl { get; set; }
        public BillingDAO.Temps.StruEnvoiVersCool StruEnvoiVersCool { get; set; }
        public BillingDAO.Temps.VerifBdd01 VerifBdd01 { get; set; }
        public BillingDAO.Temps.VerifBdd02 VerifBdd02 { get; set; }
        public BillingDAO.Temps.VerifBdd03 VerifBdd03 { get; set; }
        public BillingDAO.Temps.VerifBdd04 VerifBdd04 { get; set; }
        /// <summary>
        /// Typed from BillingDAO.GiTempsMdb, but grouped and built with the Temps helpers as the
        /// last two assignments of LoadTemps.
        /// </summary>
        public BillingDAO.GiTempsMdb.SynchroGiTempsMdb01 SynchroGiTempsMdb01 { get; set; }
        public BillingDAO.GiTempsMdb.SynchroGiTempsMdb02 SynchroGiTempsMdb02 { get; set; }

        #endregion

        #region ProduitsCategorie
        /// <summary>
        /// Eight ProduitsCategorie helpers, built eighteenth. Their step runs after LoadImprFact,
        /// so every ImprFact helper is already set when these are constructed.
        /// </summary>
        public BillingDAO.ProduitsCategorie.CategorieFamille01 CategorieFamille01 { get; set; }
        public BillingDAO.ProduitsCategorie.GestionDatasFiliere01 GestionDatasFiliere01 { get; set; }
        public BillingDAO.ProduitsCategorie.GestionDatasModeRglt01 GestionDatasModeRglt01 { get; set; }
        public BillingDAO.ProduitsCategorie.Produits01 Produits01 { get; set; }
        public BillingDAO.ProduitsCategorie.Produits02 Produits02 { get; set; }
        public BillingDAO.ProduitsCategorie.Produits03 Produits03 { get; set; }
        public BillingDAO.ProduitsCategorie.Produits04 Produits04 { get; set; }
        public BillingDAO.ProduitsCategorie.SiteGeo01 SiteGeo01 { get; set; }
        #endregion

        #region RelevesRelances
        /// <summary>
        /// Four RelevesRelances helpers, built nineteenth.
        /// </summary>
        public BillingDAO.RelevesRelances.RelevesRelances01 RelevesRelances01 { get; set; }
        public BillingDAO.RelevesRelances.RelevesRelances02 RelevesRelances02 { get; set; }
        public BillingDAO.RelevesRelances.RelevesRelances03 RelevesRelances03 { get; set; }
        public BillingDAO.RelevesRelances.RelevesRelances04 RelevesRelances04 { get; set; }

        #endregion

        #region SaisieTemps
        /// <summary>
        /// The SaisieTemps numbering jumps from 02 to 10. All three are built twentieth by
        /// LoadSaisieTemps.
        /// </summary>
        public BillingDAO.SaisieTemps.SaisieTemps01 SaisieTemps01 { get; set; }
        public BillingDAO.SaisieTemps.SaisieTemps02 SaisieTemps02 { get; set; }
        public BillingDAO.SaisieTemps.SaisieTemps10 SaisieTemps10 { get; set; }
        #endregion

        #region DatasDevisLM

        /// <summary>
        /// Nine numbered GestionDatasDevis helpers and two Priberel variants, built twenty-first by
        /// LoadDatasDevisLM.
        /// </summary>
        public BillingDAO.DatasDevisLM.GestionDatasDevis01 GestionDatasDevis01 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis02 GestionDatasDevis02 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis03 GestionDatasDevis03 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis04 GestionDatasDevis04 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis05 GestionDatasDevis05 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis06 GestionDatasDevis06 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis07 GestionDatasDevis07 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis08 GestionDatasDevis08 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevis09 GestionDatasDevis09 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevisPriberel01 GestionDatasDevisPriberel01 { get; set; }
        public BillingDAO.DatasDevisLM.GestionDatasDevisPriberel02 GestionDatasDevisPriberel02 { get; set; }


        #endregion

        #region Dossiers

        /// <summary>
        /// Built by LoadDossiers, the last load step. Their constructors run with every property
        /// outside this group already assigned.
        /// </summary>
        public BillingDAO.Dossiers.DistKilomDoq01 DistKilomDoq01 { get; set; }
        public BillingDAO.Dossiers.DistKilomDoq02 DistKilomDoq02 { get; set; }
        public BillingDAO.Dossiers.DistKilomSiteGeo01 DistKilomSiteGeo01 { get; set; }
        public BillingDAO.Dossiers.Dossiers01 Dossiers01 { get; set; }
        public BillingDAO.Dossiers.Dossiers02 Dossiers02 { get; set; }
        public BillingDAO.Dossiers.Dossiers03 Dossiers03 { get; set; }
        public BillingDAO.Dossiers.DossiersCoala01 DossiersCoala01 { get; set; }
        public BillingDAO.Dossiers.DossiersCoala02 DossiersCoala02 { get; set; }
        public BillingDAO.Dossiers.DossiersCoala03 DossiersCoala03 { get; set; }
        public BillingDAO.Dossiers.DossiersCoala04 DossiersCoala04 { get; set; }
        public BillingDAO.Dossiers.DossiersMajExo01 DossiersMajExo01 { get; set; }

        #endregion

        /// <summary>
        /// Only stores the arguments. Every helper property keeps its default value until
        /// LoadClassesDAO is called, so callers must call it before using any helper. A null
        /// argument is accepted here without a check, and any failure it causes comes later, during
        /// loading.
        /// </summary>
        public ClassesDAO(ArgumentsDAO myArgumentsDAO)
        {
            // This one value is later given to each container-aware helper, so they all share the
            // same arguments. No member other than this constructor writes the property, so it
            // cannot be replaced afterwards.
            ArgumentsDAO = myArgumentsDAO;
        }

        /// <summary>
        /// First load step. It builds the twenty-eight helpers declared at the top of the class, so
        /// every later step finds them already set. Within this method, CopyLibraries must come
        /// before CoalaIni, and the FichierXml01 made here lasts only until LoadTemps replaces it.
        /// </summary>
        private void LoadLibraries()
        {
		// Created before anything else. If Library's constructor reads other helpers through the
		// container, it finds them all still at their default value.
		Library = new Library(ArgumentsDAO, this);
            // Fully qualified although FileCopier is imported. It takes only the
            // DatasCopyFilesOdbcVALBEDOR member, and this is the first place in the class where
            // ArgumentsDAO itself is dereferenced, so a null value would throw here unless
            // Library's constructor had already failed.
            CopyLibraries = new CalneLia.BillingCore.FileCopier.CopyLibraries(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Receives the CopyLibraries object assigned on the line above. Moving this line above
            // that one would pass the property's default value instead.
            CoalaIni = new CalneLia.BillingCore.Database.CoalaIni(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR, CopyLibraries);
            CoalaIni02 = new CoalaIni02(ArgumentsDAO, this);
            // Depends on no argument and no earlier assignment, so moving it within this method
            // does not change how it is built. Only helpers built before it would then see it
            // unset.
            CopyLibrary = new CalneLia.BillingCore.FileCopier.CopyLibrary();
            // From here to ParametreGI03, the LibrariesBdd helpers are built in declaration order.
            // Each one can already reach Library, CopyLibraries, CoalaIni, CoalaIni02 and
            // CopyLibrary through the container.
            LibraryBdd = new BillingDAO.LibrariesBdd.LibraryBdd(ArgumentsDAO, this);
            RensStructTables = new BillingDAO.LibrariesBdd.RensStructTables(ArgumentsDAO, this);
            RechEnregTables = new BillingDAO.LibrariesBdd.RechEnregTables(ArgumentsDAO, this);
            UpdateTables03 = new BillingDAO.LibrariesBdd.UpdateTables03(ArgumentsDAO, this);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(ArgumentsDAO, this);
            SupprTablesTemp01 = new BillingDAO.LibrariesBdd.SupprTablesTemp01(ArgumentsDAO, this);
            RechEnregTablesTemp01 = new BillingDAO.LibrariesBdd.RechEnregTablesTemp01(ArgumentsDAO, this);
            RenvQryTablesTempo01 = new BillingDAO.LibrariesBdd.RenvQryTablesTempo01(ArgumentsDAO, this);
            RensEnregTables01 = new BillingDAO.LibrariesBdd.RensEnregTables01(ArgumentsDAO, this);
            RechEnregTables03 = new BillingDAO.LibrariesBdd.RechEnregTables03(ArgumentsDAO, this);
            ParametreGI01 = new BillingDAO.LibrariesBdd.ParametreGI01(ArgumentsDAO, this);
            ParametreGI03 = new BillingDAO.LibrariesBdd.ParametreGI03(ArgumentsDAO, this);
            // The first of two FichierXml01 assignments. This object stays the current one through
            // LoadObligationsLegales, and LoadTemps then replaces it with a new one.
            FichierXml01 = new BillingDAO.Temps.FichierXml01(ArgumentsDAO, this);
            // Like CopyLibraries and CoalaIni, built from DatasCopyFilesOdbcVALBEDOR only, with no
            // reference to this container.
            LibraryXml = new CalneLia.BillingCore.Database.LibraryXml(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            LibraryXml02 = new LibraryXml02(ArgumentsDAO, this);
            EtatsPdf01 = new EtatsPdf01(ArgumentsDAO, this);
            RibIban = new RibIban(ArgumentsDAO, this);
            Devise01 = new Devise01(ArgumentsDAO, this);
            ContenuRepertoire01 = new ContenuRepertoire01(ArgumentsDAO, this);
            ContenuRepertoire02 = new ContenuRepertoire02(ArgumentsDAO, this);
            ContenuRepertoire03 = new ContenuRepertoire03(ArgumentsDAO, this);
            DeleteFolder01 = new DeleteFolder01(ArgumentsDAO, this);
            ShellDAO = new ShellDAO(ArgumentsDAO, this);
        }

        /// <summary>
        /// Second load step, building nineteen mission helpers. It runs after all twenty-eight
        /// library helpers exist, so mission constructors that look one of them up through the
        /// container find it set.
        /// </summary>
        private void LoadMissions()
        {
            GestionMissions01 = new BillingDAO.Missions.GestionMissions01(ArgumentsDAO, this);
            GestionMissions02 = new BillingDAO.Missions.GestionMissions02(ArgumentsDAO, this);
            GestionMissions03 = new BillingDAO.Missions.GestionMissions03(ArgumentsDAO, this);
            GestionMissions04 = new BillingDAO.Missions.GestionMissions04(ArgumentsDAO, this);
            Honoraires01 = new BillingDAO.Missions.Honoraires01(ArgumentsDAO, this);
            Honoraires02 = new BillingDAO.Missions.Honoraires02(ArgumentsDAO, this);
            Missions01 = new BillingDAO.Missions.Missions01(ArgumentsDAO, this);
            Missions02 = new BillingDAO.Missions.Missions02(ArgumentsDAO, this);
            Missions03 = new BillingDAO.Missions.Missions03(ArgumentsDAO, this);
            Missions04 = new BillingDAO.Missions.Missions04(ArgumentsDAO, this);
            Missions05 = new BillingDAO.Missions.Missions05(ArgumentsDAO, this);
            Missions06 = new BillingDAO.Missions.Missions06(ArgumentsDAO, this);
            Missions07 = new BillingDAO.Missions.Missions07(ArgumentsDAO, this);
            Missions08 = new BillingDAO.Missions.Missions08(ArgumentsDAO, this);
            Missions09 = new BillingDAO.Missions.Missions09(ArgumentsDAO, this);
            Missions10 = new BillingDAO.Missions.Missions10(ArgumentsDAO, this);
            Missions11 = new BillingDAO.Missions.Missions11(ArgumentsDAO, this);
            TransfertMissions01 = new BillingDAO.Missions.TransfertMissions01(ArgumentsDAO, this);
            TransfertMissions02 = new BillingDAO.Missions.TransfertMissions02(ArgumentsDAO, this);
        }

        /// <summary>
        /// Third load step, with three helpers. In LoadClassesDAO it sits between the missions and
        /// MajStruBase.
        /// </summary>
        private void LoadOthers()
        {
            ClassesAppli01 = new BillingDAO.Others.ClassesAppli01(ArgumentsDAO, this);
            ClassesAppli02 = new BillingDAO.Others.ClassesAppli02(ArgumentsDAO, this);
            ClassesAppli03 = new BillingDAO.Others.ClassesAppli03(ArgumentsDAO, this);
        }

        /// <summary>
        /// Fourth load step. It builds MajStruBase01 to MajStruBase11 in numeric order, so each one
        /// can see the lower-numbered ones while it is constructed.
        /// </summary>
        private void LoadMajStruBase()
        {
            MajStruBase01 = new BillingDAO.MajStruBase.MajStruBase01(ArgumentsDAO, this);
            MajStruBase02 = new BillingDAO.MajStruBase.MajStruBase02(ArgumentsDAO, this);
            MajStruBase03 = new BillingDAO.MajStruBase.MajStruBase03(ArgumentsDAO, this);
            MajStruBase04 = new BillingDAO.MajStruBase.MajStruBase04(ArgumentsDAO, this);
            MajStruBase05 = new BillingDAO.MajStruBase.MajStruBase05(ArgumentsDAO, this);
            MajStruBase06 = new BillingDAO.MajStruBase.MajStruBase06(ArgumentsDAO, this);
            MajStruBase07 = new BillingDAO.MajStruBase.MajStruBase07(ArgumentsDAO, this);
            MajStruBase08 = new BillingDAO.MajStruBase.MajStruBase08(ArgumentsDAO, this);
            MajStruBase09 = new BillingDAO.MajStruBase.MajStruBase09(ArgumentsDAO, this);
            MajStruBase10 = new BillingDAO.MajStruBase.MajStruBase10(ArgumentsDAO, this);
            MajStruBase11 = new BillingDAO.MajStruBase.MajStruBase11(ArgumentsDAO, this);
        }

        /// <summary>
        /// Fifth load step, with five helpers. These are created before any report, Tgi or invoice
        /// helper.
        /// </summary>
        private void LoadEltsFacturation()
        {
            ElementsFacturation01 = new BillingDAO.ElementsFacturation.ElementsFacturation01(ArgumentsDAO, this);
            ElementsFacturation02 = new BillingDAO.ElementsFacturation.ElementsFacturation02(ArgumentsDAO, this);
            ElementsFacturation03 = new BillingDAO.ElementsFacturation.ElementsFacturation03(ArgumentsDAO, this);
            EtatFactu01 = new BillingDAO.ElementsFacturation.EtatFactu01(ArgumentsDAO, this);
            EtatFactu02 = new BillingDAO.ElementsFacturation.EtatFactu02(ArgumentsDAO, this);
        }

        /// <summary>
        /// Also builds EtatsFrmPriberel01 and EtatsFrmPriberel02, whose types live in the Budgets namespace;
        /// which step builds a helper follows these methods, not its namespace.
        /// </summary>
        private void LoadEtatsPriberel()
        {
            // Sixth load step. Its twenty-eight helpers are created in declaration order, ending
            // with the two form helpers.
            EtatPriberel01 = new BillingDAO.EtatsGI2Priberel.EtatPriberel01(ArgumentsDAO, this);
            EtatPriberel02 = new BillingDAO.EtatsGI2Priberel.EtatPriberel02(ArgumentsDAO, this);
            EtatPriberel03 = new BillingDAO.EtatsGI2Priberel.EtatPriberel03(ArgumentsDAO, this);
            EtatPriberel04 = new BillingDAO.EtatsGI2Priberel.EtatPriberel04(ArgumentsDAO, this);
            EtatPriberelPlannCollMois01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelPlannCollMois01(ArgumentsDAO, this);
            EtatPriberelPlannSem01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelPlannSem01(ArgumentsDAO, this);
            EtatPriberelPerfColl01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelPerfColl01(ArgumentsDAO, this);
            EtatPriberelSynPriberelReaFac01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelSynPriberelReaFac01(ArgumentsDAO, this);
            EtatPriberelTrim01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelTrim01(ArgumentsDAO, this);
            EtatPriberelTrim02 = new BillingDAO.EtatsGI2Priberel.EtatPriberelTrim02(ArgumentsDAO, this);
            EtatPriberelTrim03 = new BillingDAO.EtatsGI2Priberel.EtatPriberelTrim03(ArgumentsDAO, this);
            EtatGraphDossMiss01 = new BillingDAO.EtatsGI2Priberel.EtatGraphDossMiss01(ArgumentsDAO, this);
            EtatGraphPlanChargeColl01 = new BillingDAO.EtatsGI2Priberel.EtatGraphPlanChargeColl01(ArgumentsDAO, this);
            EtatPlanChargeColl01 = new BillingDAO.EtatsGI2Priberel.EtatPlanChargeColl01(ArgumentsDAO, this);
            EtatPlanChargeColl02 = new BillingDAO.EtatsGI2Priberel.EtatPlanChargeColl02(ArgumentsDAO, this);
            EtatPlanChargeColl03 = new BillingDAO.EtatsGI2Priberel.EtatPlanChargeColl03(ArgumentsDAO, this);
            EtatPriberelMois01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelMois01(ArgumentsDAO, this);
            EtatPriberelMois02 = new BillingDAO.EtatsGI2Priberel.EtatPriberelMois02(ArgumentsDAO, this);
            EtatPriberelMois03 = new BillingDAO.EtatsGI2Priberel.EtatPriberelMois03(ArgumentsDAO, this);
            EtatPriberelAn01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelAn01(ArgumentsDAO, this);
            EtatPriberelAn02 = new BillingDAO.EtatsGI2Priberel.EtatPriberelAn02(ArgumentsDAO, this);
            EtatPriberelAn03 = new BillingDAO.EtatsGI2Priberel.EtatPriberelAn03(ArgumentsDAO, this);
            EtatPriberelActBudgNonReal01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelActBudgNonReal01(ArgumentsDAO, this);
            EtatPriberelAbsencesCollEqu01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelAbsencesCollEqu01(ArgumentsDAO, this);
            EtatPriberelLstMisDos01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelLstMisDos01(ArgumentsDAO, this);
            EtatPriberelLstActMisDos01 = new BillingDAO.EtatsGI2Priberel.EtatPriberelLstActMisDos01(ArgumentsDAO, this);
            EtatsFrmPriberel01 = new BillingDAO.Budgets.EtatsFrmPriberel01(ArgumentsDAO, this);
            EtatsFrmPriberel02 = new BillingDAO.Budgets.EtatsFrmPriberel02(ArgumentsDAO, this);
        }

        private void LoadImprFact()
        {
            ImprFact01 = new BillingDAO.ImprModeleFactAndMP100.ImprFact01(ArgumentsDAO, this);
            ImprFact02 = new BillingDAO.ImprModeleFactAndMP100.ImprFact02(ArgumentsDAO, this);
            ImprFact03 = new BillingDAO.ImprModeleFactAndMP100.ImprFact03(ArgumentsDAO, this);
            ImprFact04 = new BillingDAO.ImprModeleFactAndMP100.ImprFact04(ArgumentsDAO, this);
            ImprFact05 = new BillingDAO.ImprModeleFactAndMP100.ImprFact05(ArgumentsDAO, this);
            ImprFact06 = new BillingDAO.ImprModeleFactAndMP100.ImprFact06(ArgumentsDAO, this);
            ImprFact07 = new BillingDAO.ImprModeleFactAndMP100.ImprFact07(ArgumentsDAO, this);
            ImprFact08 = new BillingDAO.ImprModeleFactAndMP100.ImprFact08(ArgumentsDAO, this);
            ImprFact09 = new BillingDAO.ImprModeleFactAndMP100.ImprFact09(ArgumentsDAO, this);
            ImprFact10 = new BillingDAO.ImprModeleFactAndMP100.ImprFact10(ArgumentsDAO, this);
        }

        /// <summary>
        /// Tgi03, Tgi06, Tgi07, Tgi08, Tgi10 and Tgi11 come from the EtatsGI2Priberel namespace while
        /// the other Tgi classes come from TgiEtats, so moving or renaming one of them needs its
        /// own namespace.
        /// </summary>
        private void LoadTempsDuSiteTgi()
        {
            // TempsDuSite03 is built before TempsDuSite01. If TempsDuSite03's constructor read
            // TempsDuSite01 through the container, it would find it still at its default value.
            TempsDuSite03 = new BillingDAO.EtatsGI2Priberel.TempsDuSite03(ArgumentsDAO, this);
            TempsDuSite01 = new BillingDAO.EtatsGI2Priberel.TempsDuSite01(ArgumentsDAO, this);
            TempsDuSite05 = new BillingDAO.EtatsGI2Priberel.TempsDuSite05(ArgumentsDAO, this);
            TempsDuSite06 = new BillingDAO.EtatsGI2Priberel.TempsDuSite06(ArgumentsDAO, this);
            TempsDuSite07 = new BillingDAO.EtatsGI2Priberel.TempsDuSite07(ArgumentsDAO, this);
            TempsDuSite08 = new BillingDAO.EtatsGI2Priberel.TempsDuSite08(ArgumentsDAO, this);
            TempsDuSite09 = new BillingDAO.EtatsGI2Priberel.TempsDuSite09(ArgumentsDAO, this);
            TempsDuSite10 = new BillingDAO.EtatsGI2Priberel.TempsDuSite10(ArgumentsDAO, this);
            TempsDuSite11 = new BillingDAO.EtatsGI2Priberel.TempsDuSite11(ArgumentsDAO, this);
            TempsDuSite12 = new BillingDAO.EtatsGI2Priberel.TempsDuSite12(ArgumentsDAO, this);
            // The Tgi helpers follow all ten TempsDuSite helpers in ascending number, so every
            // TempsDuSite object is set before any Tgi constructor runs.
            Tgi01 = new BillingDAO.TgiEtats.Tgi01(ArgumentsDAO, this);
            Tgi02 = new BillingDAO.TgiEtats.Tgi02(ArgumentsDAO, this);
            // Taken from EtatsGI2Priberel, unlike its neighbours from TgiEtats.
            Tgi03 = new BillingDAO.EtatsGI2Priberel.Tgi03(ArgumentsDAO, this);
            Tgi04 = new BillingDAO.TgiEtats.Tgi04(ArgumentsDAO, this);
            Tgi05 = new BillingDAO.TgiEtats.Tgi05(ArgumentsDAO, this);
            // Built with the same arguments and container as the TgiEtats helpers around them. The
            // namespace only decides where the type is found, not how it is built.
            Tgi06 = new BillingDAO.EtatsGI2Priberel.Tgi06(ArgumentsDAO, this);
            Tgi07 = new BillingDAO.EtatsGI2Priberel.Tgi07(ArgumentsDAO, this);
            Tgi08 = new BillingDAO.EtatsGI2Priberel.Tgi08(ArgumentsDAO, this);
            Tgi10 = new BillingDAO.EtatsGI2Priberel.Tgi10(ArgumentsDAO, this);
            Tgi11 = new BillingDAO.EtatsGI2Priberel.Tgi11(ArgumentsDAO, this);
            Tgi12 = new BillingDAO.TgiEtats.Tgi12(ArgumentsDAO, this);
            Tgi13 = new BillingDAO.TgiEtats.Tgi13(ArgumentsDAO, this);
            Tgi14 = new BillingDAO.TgiEtats.Tgi14(ArgumentsDAO, this);
            Tgi15 = new BillingDAO.TgiEtats.Tgi15(ArgumentsDAO, this);
            Tgi16 = new BillingDAO.TgiEtats.Tgi16(ArgumentsDAO, this);
            Tgi17 = new BillingDAO.TgiEtats.Tgi17(ArgumentsDAO, this);
            Tgi18 = new BillingDAO.TgiEtats.Tgi18(ArgumentsDAO, this);
            Tgi19 = new BillingDAO.TgiEtats.Tgi19(ArgumentsDAO, this);
            Tgi20 = new BillingDAO.TgiEtats.Tgi20(ArgumentsDAO, this);
            Tgi21 = new BillingDAO.TgiEtats.Tgi21(ArgumentsDAO, this);
            Tgi22 = new BillingDAO.TgiEtats.Tgi22(ArgumentsDAO, this);
            Tgi23 = new BillingDAO.TgiEtats.Tgi23(ArgumentsDAO, this);
            Tgi24 = new BillingDAO.TgiEtats.Tgi24(ArgumentsDAO, this);
            Tgi25 = new BillingDAO.TgiEtats.Tgi25(ArgumentsDAO, this);
            Tgi29 = new BillingDAO.TgiEtats.Tgi29(ArgumentsDAO, this);
            Tgi30 = new BillingDAO.TgiEtats.Tgi30(ArgumentsDAO, this);
            Tgi31 = new BillingDAO.TgiEtats.Tgi31(ArgumentsDAO, this);
            Tgi34 = new BillingDAO.TgiEtats.Tgi34(ArgumentsDAO, this);
            Tgi35 = new BillingDAO.TgiEtats.Tgi35(ArgumentsDAO, this);
            Tgi36 = new BillingDAO.TgiEtats.Tgi36(ArgumentsDAO, this);
            Tgi37 = new BillingDAO.TgiEtats.Tgi37(ArgumentsDAO, this);
            Tgi38 = new BillingDAO.TgiEtats.Tgi38(ArgumentsDAO, this);
            Tgi39 = new BillingDAO.TgiEtats.Tgi39(ArgumentsDAO, this);
            Tgi40 = new BillingDAO.TgiEtats.Tgi40(ArgumentsDAO, this);
            Tgi41 = new BillingDAO.TgiEtats.Tgi41(ArgumentsDAO, this);
            Tgi42 = new BillingDAO.TgiEtats.Tgi42(ArgumentsDAO, this);
            Tgi43 = new BillingDAO.TgiEtats.Tgi43(ArgumentsDAO, this);
            Tgi44 = new BillingDAO.TgiEtats.Tgi44(ArgumentsDAO, this);
            // The last two assignments of the seventh step, made after Tgi44.
            ListeFactures01 = new BillingDAO.TgiEtats.ListeFactures01(ArgumentsDAO, this);
            PlanFacturation01 = new BillingDAO.TgiEtats.PlanFacturation01(ArgumentsDAO, this);
        }

        /// <summary>
        /// Eighth load step, with nine helpers. MP100 and ImprFact share a namespace and a region,
        /// but this step runs before the invoice helpers while LoadImprFact runs seventeenth.
        /// </summary>
        private void LoadMP100()
        {
            MP100Factures01 = new BillingDAO.ImprModeleFactAndMP100.MP100Factures01(ArgumentsDAO, this);
            MP100Factures02 = new BillingDAO.ImprModeleFactAndMP100.MP100Factures02(ArgumentsDAO, this);
            MP100Factures03 = new BillingDAO.ImprModeleFactAndMP100.MP100Factures03(ArgumentsDAO, this);
            MP100Factures04 = new BillingDAO.ImprModeleFactAndMP100.MP100Factures04(ArgumentsDAO, this);
            MP100Factures05 = new BillingDAO.ImprModeleFactAndMP100.MP100Factures05(ArgumentsDAO, this);
            MP100Factures06 = new BillingDAO.ImprModeleFactAndMP100.MP100Factures06(ArgumentsDAO, this);
            MP100Factures07 = new BillingDAO.ImprModeleFactAndMP100.MP100Factures07(ArgumentsDAO, this);
            MP100Cabinet01 = new BillingDAO.ImprModeleFactAndMP100.MP100Cabinet01(ArgumentsDAO, this);
            MP100Tiers01 = new BillingDAO.ImprModeleFactAndMP100.MP100Tiers01(ArgumentsDAO, this);
        }

        /// <summary>
        /// Ninth load step, building eleven invoice helpers in declaration order.
        /// </summary>
        private void LoadFactures()
        {
            Factures01 = new BillingDAO.Factures.Factures01(ArgumentsDAO, this);
            Factures02 = new BillingDAO.Factures.Factures02(ArgumentsDAO, this);
            Factures03 = new BillingDAO.Factures.Factures03(ArgumentsDAO, this);
            Factures04 = new BillingDAO.Factures.Factures04(ArgumentsDAO, this);
            Factures05 = new BillingDAO.Factures.Factures05(ArgumentsDAO, this);
            Factures06 = new BillingDAO.Factures.Factures06(ArgumentsDAO, this);
            FacturationAnp01 = new BillingDAO.Factures.FacturationAnp01(ArgumentsDAO, this);
            FacturationAnp02 = new BillingDAO.Factures.FacturationAnp02(ArgumentsDAO, this);
            FactureManuelle01 = new BillingDAO.Factures.FactureManuelle01(ArgumentsDAO, this);
            FactureManuelle02 = new BillingDAO.Factures.FactureManuelle02(ArgumentsDAO, this);
            Acompte01 = new BillingDAO.Factures.Acompte01(ArgumentsDAO, this);
        }

        /// <summary>
        /// Tenth load step, building DevisWord01 to DevisWord08 in order.
        /// </summary>
        private void LoadDevisWord()
        {
            DevisWord01 = new BillingDAO.DevisWord.DevisWord01(ArgumentsDAO, this);
            DevisWord02 = new BillingDAO.DevisWord.DevisWord02(ArgumentsDAO, this);
            DevisWord03 = new BillingDAO.DevisWord.DevisWord03(ArgumentsDAO, this);
            DevisWord04 = new BillingDAO.DevisWord.DevisWord04(ArgumentsDAO, this);
            DevisWord05 = new BillingDAO.DevisWord.DevisWord05(ArgumentsDAO, this);
            DevisWord06 = new BillingDAO.DevisWord.DevisWord06(ArgumentsDAO, this);
            DevisWord07 = new BillingDAO.DevisWord.DevisWord07(ArgumentsDAO, this);
            DevisWord08 = new BillingDAO.DevisWord.DevisWord08(ArgumentsDAO, this);

        }

        /// <summary>
        /// Eleventh load step and the longest, with fifty-six assignments. It also creates the two
        /// NuPerCpteur helpers from the ImprModeleFactAndMP100 namespace.
        /// </summary>
        private void LoadBudgetsActivites()
        {
            BudgetsActivites00 = new BillingDAO.Budgets.BudgetsActivites00(ArgumentsDAO, this);
            BudgetsActivites01 = new BillingDAO.Budgets.BudgetsActivites01(ArgumentsDAO, this);
            BudgetsActivites02 = new BillingDAO.Budgets.BudgetsActivites02(ArgumentsDAO, this);
            BudgetsActivites03 = new BillingDAO.Budgets.BudgetsActivites03(ArgumentsDAO, this);
            BudgetsActivites04 = new BillingDAO.Budgets.BudgetsActivites04(ArgumentsDAO, this);
            BudgetsDossier01 = new BillingDAO.Budgets.BudgetsDossier01(ArgumentsDAO, this);
            BudgetsDossier02 = new BillingDAO.Budgets.BudgetsDossier02(ArgumentsDAO, this);
            BudgetsDossier03 = new BillingDAO.Budgets.BudgetsDossier03(ArgumentsDAO, this);
            BudgetsDossier04 = new BillingDAO.Budgets.BudgetsDossier04(ArgumentsDAO, this);
            Calendriers01 = new BillingDAO.Budgets.Calendriers01(ArgumentsDAO, this);
            Calendriers02 = new BillingDAO.Budgets.Calendriers02(ArgumentsDAO, this);
            Calendriers03 = new BillingDAO.Budgets.Calendriers03(ArgumentsDAO, this);
            Calendriers04 = new BillingDAO.Budgets.Calendriers04(ArgumentsDAO, this);
            GestionBudgets00 = new BillingDAO.Budgets.GestionBudgets00(ArgumentsDAO, this);
            GestionBudgets01 = new BillingDAO.Budgets.GestionBudgets01(ArgumentsDAO, this);
            GestionBudgets02 = new BillingDAO.Budgets.GestionBudgets02(ArgumentsDAO, this);
            GestionBudgets03 = new BillingDAO.Budgets.GestionBudgets03(ArgumentsDAO, this);
            GestionBudgets04 = new BillingDAO.Budgets.GestionBudgets04(ArgumentsDAO, this);
            GestionBudgets05 = new BillingDAO.Budgets.GestionBudgets05(ArgumentsDAO, this);
            GestionBudgets06 = new BillingDAO.Budgets.GestionBudgets06(ArgumentsDAO, this);
            GestionBudgets07 = new BillingDAO.Budgets.GestionBudgets07(ArgumentsDAO, this);
            GestionBudgets08 = new BillingDAO.Budgets.GestionBudgets08(ArgumentsDAO, this);
            GestionBudgets09 = new BillingDAO.Budgets.GestionBudgets09(ArgumentsDAO, this);
            GestionBudgets10 = new BillingDAO.Budgets.GestionBudgets10(ArgumentsDAO, this);
            GestionBudgets11 = new BillingDAO.Budgets.GestionBudgets11(ArgumentsDAO, this);
            LettMiss01 = new BillingDAO.Budgets.LettMiss01(ArgumentsDAO, this);
            LettMiss02 = new BillingDAO.Budgets.LettMiss02(ArgumentsDAO, this);
            LettMiss03 = new BillingDAO.Budgets.LettMiss03(ArgumentsDAO, this);
            LettMiss04 = new BillingDAO.Budgets.LettMiss04(ArgumentsDAO, this);
            LettMiss05 = new BillingDAO.Budgets.LettMiss05(ArgumentsDAO, this);
            LettMiss06 = new BillingDAO.Budgets.LettMiss06(ArgumentsDAO, this);
            LettMiss07 = new BillingDAO.Budgets.LettMiss07(ArgumentsDAO, this);
            LettMiss08 = new BillingDAO.Budgets.LettMiss08(ArgumentsDAO, this);
            LettMiss09 = new BillingDAO.Budgets.LettMiss09(ArgumentsDAO, this);
            LettMiss10 = new BillingDAO.Budgets.LettMiss10(ArgumentsDAO, this);
            LettMiss11 = new BillingDAO.Budgets.LettMiss11(ArgumentsDAO, this);
            // Built here, partway through the budget step, rather than in LoadMP100 or
            // LoadImprFact. Moving them would change which helpers are already set when they are
            // constructed.
            NuPerCpteurAnnee01 = new BillingDAO.ImprModeleFactAndMP100.NuPerCpteurAnnee01(ArgumentsDAO, this);
            NuPerCpteurMois01 = new BillingDAO.ImprModeleFactAndMP100.NuPerCpteurMois01(ArgumentsDAO, this);
            ModelesBudgets01 = new BillingDAO.Budgets.ModelesBudgets01(ArgumentsDAO, this);
            ModelesBudgets02 = new BillingDAO.Budgets.ModelesBudgets02(ArgumentsDAO, this);
            ModelesBudgets03 = new BillingDAO.Budgets.ModelesBudgets03(ArgumentsDAO, this);
            ModelesBudgets04 = new BillingDAO.Budgets.ModelesBudgets04(ArgumentsDAO, this);
            ModelesBudgets05 = new BillingDAO.Budgets.ModelesBudgets05(ArgumentsDAO, this);
            ModelesBudgets06 = new BillingDAO.Budgets.ModelesBudgets06(ArgumentsDAO, this);
            RecondBudgets01 = new BillingDAO.Budgets.RecondBudgets01(ArgumentsDAO, this);
            RecondBudgets02 = new BillingDAO.Budgets.RecondBudgets02(ArgumentsDAO, this);
            RecondBudgets03 = new BillingDAO.Budgets.RecondBudgets03(ArgumentsDAO, this);
            RecondBudgets04 = new BillingDAO.Budgets.RecondBudgets04(ArgumentsDAO, this);
            RepartBudgets01 = new BillingDAO.Budgets.RepartBudgets01(ArgumentsDAO, this);
            RepartBudgets02 = new BillingDAO.Budgets.RepartBudgets02(ArgumentsDAO, this);
            RepartBudgets03 = new BillingDAO.Budgets.RepartBudgets03(ArgumentsDAO, this);
            CreerBudgetRafale01 = new BillingDAO.Budgets.CreerBudgetRafale01(ArgumentsDAO, this);
            EquipesPriberel01 = new BillingDAO.Budgets.EquipesPriberel01(ArgumentsDAO, this);
            EquipesPriberel02 = new BillingDAO.Budgets.EquipesPriberel02(ArgumentsDAO, this);
            ReporterHeures01 = new BillingDAO.Budgets.ReporterHeures01(ArgumentsDAO, this);
            ReporterHeures02 = new BillingDAO.Budgets.ReporterHeures02(ArgumentsDAO, this);
        }

        /// <summary>
        /// Twelfth load step, building PrelvtSEPA01 to PrelvtSEPA12 in order.
        /// </summary>
        private void LoadPrelvtSEPA()
        {
            PrelvtSEPA01 = new BillingDAO.PrelvtSEPA.PrelvtSEPA01(ArgumentsDAO, this);
            PrelvtSEPA02 = new BillingDAO.PrelvtSEPA.PrelvtSEPA02(ArgumentsDAO, this);
            PrelvtSEPA03 = new BillingDAO.PrelvtSEPA.PrelvtSEPA03(ArgumentsDAO, this);
            PrelvtSEPA04 = new BillingDAO.PrelvtSEPA.PrelvtSEPA04(ArgumentsDAO, this);
            PrelvtSEPA05 = new BillingDAO.PrelvtSEPA.PrelvtSEPA05(ArgumentsDAO, this);
            PrelvtSEPA06 = new BillingDAO.PrelvtSEPA.PrelvtSEPA06(ArgumentsDAO, this);
            PrelvtSEPA07 = new BillingDAO.PrelvtSEPA.PrelvtSEPA07(ArgumentsDAO, this);
            PrelvtSEPA08 = new BillingDAO.PrelvtSEPA.PrelvtSEPA08(ArgumentsDAO, this);
            PrelvtSEPA09 = new BillingDAO.PrelvtSEPA.PrelvtSEPA09(ArgumentsDAO, this);
            PrelvtSEPA10 = new BillingDAO.PrelvtSEPA.PrelvtSEPA10(ArgumentsDAO, this);
            PrelvtSEPA11 = new BillingDAO.PrelvtSEPA.PrelvtSEPA11(ArgumentsDAO, this);
            PrelvtSEPA12 = new BillingDAO.PrelvtSEPA.PrelvtSEPA12(ArgumentsDAO, this);
        }

        /// <summary>
        /// Thirteenth load step, building four Collabo helpers.
        /// </summary>
        private void LoadCollab()
        {
            Collabo01 = new BillingDAO.Collab.Collabo01(ArgumentsDAO, this);
            Collabo02 = new BillingDAO.Collab.Collabo02(ArgumentsDAO, this);
            Collabo03 = new BillingDAO.Collab.Collabo03(ArgumentsDAO, this);
            Collabo04 = new BillingDAO.Collab.Collabo04(ArgumentsDAO, this);
        }
        /// <summary>
        /// Fourteenth load step: fifteen GestionCodeProduit helpers first, then six
        /// GestionDatasHistoEntCol helpers, so the latter see all the former set.
        /// </summary>
        private void LoadDatasHistoCollEntiteProduits()
        {
            GestionCodeProduit01 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit01(ArgumentsDAO, this);
            GestionCodeProduit02 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit02(ArgumentsDAO, this);
            GestionCodeProduit03 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit03(ArgumentsDAO, this);
            GestionCodeProduit04 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit04(ArgumentsDAO, this);
            GestionCodeProduit05 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit05(ArgumentsDAO, this);
            GestionCodeProduit06 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit06(ArgumentsDAO, this);
            GestionCodeProduit07 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit07(ArgumentsDAO, this);
            GestionCodeProduit08 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit08(ArgumentsDAO, this);
            GestionCodeProduit09 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit09(ArgumentsDAO, this);
            GestionCodeProduit10 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit10(ArgumentsDAO, this);
            GestionCodeProduit11 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit11(ArgumentsDAO, this);
            GestionCodeProduit12 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit12(ArgumentsDAO, this);
            GestionCodeProduit13 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit13(ArgumentsDAO, this);
            GestionCodeProduit14 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit14(ArgumentsDAO, this);
            GestionCodeProduit15 = new BillingDAO.DatasHistoCollEntiteProduits.GestionCodeProduit15(ArgumentsDAO, this);
            GestionDatasHistoEntCol01 = new BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol01(ArgumentsDAO, this);
            GestionDatasHistoEntCol02 = new BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol02(ArgumentsDAO, this);
            GestionDatasHistoEntCol03 = new BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol03(ArgumentsDAO, this);
            GestionDatasHistoEntCol04 = new BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol04(ArgumentsDAO, this);
            GestionDatasHistoEntCol05 = new BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol05(ArgumentsDAO, this);
            GestionDatasHistoEntCol06 = new BillingDAO.DatasHistoCollEntiteProduits.GestionDatasHistoEntCol06(ArgumentsDAO, this);
        }

        /// <summary>
        /// Fifteenth load step. ObligationsLegales is built before the three SynchroObligations
        /// helpers.
        /// </summary>
        private void LoadObligationsLegales()
        {
            ObligationsLegales = new BillingDAO.ObligationsLegalesLib.ObligationsLegales(ArgumentsDAO, this);
            SynchroObligations01 = new BillingDAO.ObligationsLegalesLib.SynchroObligations01(ArgumentsDAO, this);
            SynchroObligations02 = new BillingDAO.ObligationsLegalesLib.SynchroObligations02(ArgumentsDAO, this);
            SynchroObligations03 = new BillingDAO.ObligationsLegalesLib.SynchroObligations03(ArgumentsDAO, this);
        }
        /// <summary>
        /// Sixteenth load step, with thirty-two assignments. These include a second FichierXml01
        /// and end with the two GiTempsMdb helpers.
        /// </summary>
        private void LoadTemps()
        {
            ChgtMission01 = new BillingDAO.Temps.ChgtMission01(ArgumentsDAO, this);
            ControleGiTempsMdb01 = new BillingDAO.Temps.ControleGiTempsMdb01(ArgumentsDAO, this);
            ControleGiTempsMdb02 = new BillingDAO.Temps.ControleGiTempsMdb02(ArgumentsDAO, this);
            CorrigerGUID01 = new BillingDAO.Temps.CorrigerGUID01(ArgumentsDAO, this);
            FichierSaisieTP01 = new BillingDAO.Temps.FichierSaisieTP01(ArgumentsDAO, this);
            FichierSaisieTP03 = new BillingDAO.Temps.FichierSaisieTP03(ArgumentsDAO, this);
            FichierSaisieTP04 = new BillingDAO.Temps.FichierSaisieTP04(ArgumentsDAO, this);
            // Replaces the FichierXml01 made in LoadLibraries. A helper that kept the earlier
            // object while being built keeps that one, while code that reads the property
            // afterwards gets this one.
            FichierXml01 = new BillingDAO.Temps.FichierXml01(ArgumentsDAO, this);
            GenerXmlCmi01 = new BillingDAO.Temps.GenerXmlCmi01(ArgumentsDAO, this);
            GenerXmlCmi02 = new BillingDAO.Temps.GenerXmlCmi02(ArgumentsDAO, this);
            GenerXmlCmi03 = new BillingDAO.Temps.GenerXmlCmi03(ArgumentsDAO, this);
            GenerXmlTP01 = new BillingDAO.Temps.GenerXmlTP01(ArgumentsDAO, this);
            GestionTempCtrlTemps10 = new BillingDAO.Temps.GestionTempCtrlTemps10(ArgumentsDAO, this);
            Quadratus01 = new BillingDAO.Temps.Quadratus01(ArgumentsDAO, this);
            Quadratus02 = new BillingDAO.Temps.Quadratus02(ArgumentsDAO, this);
            RecupXmlAcr01 = new BillingDAO.Temps.RecupXmlAcr01(ArgumentsDAO, this);
            RecupXmlCmi01 = new BillingDAO.Temps.RecupXmlCmi01(ArgumentsDAO, this);
            RecupXmlCmi02 = new BillingDAO.Temps.RecupXmlCmi02(ArgumentsDAO, this);
            RecupXmlTP01 = new BillingDAO.Temps.RecupXmlTP01(ArgumentsDAO, this);
            RecupXmlTP02 = new BillingDAO.Temps.RecupXmlTP02(ArgumentsDAO, this);
            RenameFieldMdb01 = new BillingDAO.Temps.RenameFieldMdb01(ArgumentsDAO, this);
            RenameFieldMdb02 = new BillingDAO.Temps.RenameFieldMdb02(ArgumentsDAO, this);
            RenameFieldMdb03 = new BillingDAO.Temps.RenameFieldMdb03(ArgumentsDAO, this);
            RenameFieldMdb04 = new BillingDAO.Temps.RenameFieldMdb04(ArgumentsDAO, this);
            StruCtrlTempsColl = new BillingDAO.Temps.StruCtrlTempsColl(ArgumentsDAO, this);
            StruEnvoiVersCool = new BillingDAO.Temps.StruEnvoiVersCool(ArgumentsDAO, this);
            VerifBdd01 = new BillingDAO.Temps.VerifBdd01(ArgumentsDAO, this);
            VerifBdd02 = new BillingDAO.Temps.VerifBdd02(ArgumentsDAO, this);
            VerifBdd03 = new BillingDAO.Temps.VerifBdd03(ArgumentsDAO, this);
            VerifBdd04 = new BillingDAO.Temps.VerifBdd04(ArgumentsDAO, this);
            // These two close the step, so every Temps helper above them is built while they are
            // still unset on a first load.
            SynchroGiTempsMdb01 = new BillingDAO.GiTempsMdb.SynchroGiTempsMdb01(ArgumentsDAO, this);
            SynchroGiTempsMdb02 = new BillingDAO.GiTempsMdb.SynchroGiTempsMdb02(ArgumentsDAO, this);
        }

        /// <summary>
        /// Eighteenth load step. It runs after LoadImprFact, although the ImprFact region is
        /// declared earlier than this one.
        /// </summary>
        private void LoadProduitsCategorie()
        {
            CategorieFamille01 = new BillingDAO.ProduitsCategorie.CategorieFamille01(ArgumentsDAO, this);
            GestionDatasFiliere01 = new BillingDAO.ProduitsCategorie.GestionDatasFiliere01(ArgumentsDAO, this);
            GestionDatasModeRglt01 = new BillingDAO.ProduitsCategorie.GestionDatasModeRglt01(ArgumentsDAO, this);
            Produits01 = new BillingDAO.ProduitsCategorie.Produits01(ArgumentsDAO, this);
            Produits02 = new BillingDAO.ProduitsCategorie.Produits02(ArgumentsDAO, this);
            Produits03 = new BillingDAO.ProduitsCategorie.Produits03(ArgumentsDAO, this);
            Produits04 = new BillingDAO.ProduitsCategorie.Produits04(ArgumentsDAO, this);
            SiteGeo01 = new BillingDAO.ProduitsCategorie.SiteGeo01(ArgumentsDAO, this);
        }

        /// <summary>
        /// Nineteenth load step, building four helpers.
        /// </summary>
        private void LoadRelevesRelances()
        {
            RelevesRelances01 = new BillingDAO.RelevesRelances.RelevesRelances01(ArgumentsDAO, this);
            RelevesRelances02 = new BillingDAO.RelevesRelances.RelevesRelances02(ArgumentsDAO, this);
            RelevesRelances03 = new BillingDAO.RelevesRelances.RelevesRelances03(ArgumentsDAO, this);
            RelevesRelances04 = new BillingDAO.RelevesRelances.RelevesRelances04(ArgumentsDAO, this);

        }

        /// <summary>
        /// Twentieth load step: SaisieTemps01, SaisieTemps02 and SaisieTemps10.
        /// </summary>
        private void LoadSaisieTemps()
        {
            SaisieTemps01 = new BillingDAO.SaisieTemps.SaisieTemps01(ArgumentsDAO, this);
            SaisieTemps02 = new BillingDAO.SaisieTemps.SaisieTemps02(ArgumentsDAO, this);
            SaisieTemps10 = new BillingDAO.SaisieTemps.SaisieTemps10(ArgumentsDAO, this);
        }
        /// <summary>
        /// Twenty-first load step: GestionDatasDevis01 to GestionDatasDevis09, then the two
        /// Priberel variants.
        /// </summary>
        private void LoadDatasDevisLM()
        {
            GestionDatasDevis01 = new BillingDAO.DatasDevisLM.GestionDatasDevis01(ArgumentsDAO, this);
            GestionDatasDevis02 = new BillingDAO.DatasDevisLM.GestionDatasDevis02(ArgumentsDAO, this);
            GestionDatasDevis03 = new BillingDAO.DatasDevisLM.GestionDatasDevis03(ArgumentsDAO, this);
            GestionDatasDevis04 = new BillingDAO.DatasDevisLM.GestionDatasDevis04(ArgumentsDAO, this);
            GestionDatasDevis05 = new BillingDAO.DatasDevisLM.GestionDatasDevis05(ArgumentsDAO, this);
            GestionDatasDevis06 = new BillingDAO.DatasDevisLM.GestionDatasDevis06(ArgumentsDAO, this);
            GestionDatasDevis07 = new BillingDAO.DatasDevisLM.GestionDatasDevis07(ArgumentsDAO, this);
            GestionDatasDevis08 = new BillingDAO.DatasDevisLM.GestionDatasDevis08(ArgumentsDAO, this);
            GestionDatasDevis09 = new BillingDAO.DatasDevisLM.GestionDatasDevis09(ArgumentsDAO, this);
            GestionDatasDevisPriberel01 = new BillingDAO.DatasDevisLM.GestionDatasDevisPriberel01(ArgumentsDAO, this);
            GestionDatasDevisPriberel02 = new BillingDAO.DatasDevisLM.GestionDatasDevisPriberel02(ArgumentsDAO, this);
        }
        /// <summary>
        /// Last load step. The DistKilom helpers come first, then Dossiers, DossiersCoala and
        /// DossiersMajExo01.
        /// </summary>
        private void LoadDossiers()
        {
            DistKilomDoq01 = new BillingDAO.Dossiers.DistKilomDoq01(ArgumentsDAO, this);
            DistKilomDoq02 = new BillingDAO.Dossiers.DistKilomDoq02(ArgumentsDAO, this);
            DistKilomSiteGeo01 = new BillingDAO.Dossiers.DistKilomSiteGeo01(ArgumentsDAO, this);
            Dossiers01 = new BillingDAO.Dossiers.Dossiers01(ArgumentsDAO, this);
            Dossiers02 = new BillingDAO.Dossiers.Dossiers02(ArgumentsDAO, this);
            Dossiers03 = new BillingDAO.Dossiers.Dossiers03(ArgumentsDAO, this);
            DossiersCoala01 = new BillingDAO.Dossiers.DossiersCoala01(ArgumentsDAO, this);
            DossiersCoala02 = new BillingDAO.Dossiers.DossiersCoala02(ArgumentsDAO, this);
            DossiersCoala03 = new BillingDAO.Dossiers.DossiersCoala03(ArgumentsDAO, this);
            DossiersCoala04 = new BillingDAO.Dossiers.DossiersCoala04(ArgumentsDAO, this);
            DossiersMajExo01 = new BillingDAO.Dossiers.DossiersMajExo01(ArgumentsDAO, this);
        }

        /// <summary>
        /// The only public way to build the helpers. It runs each of the twenty-two load steps
        /// once, in the order below. If a helper constructor throws, loading stops partway, with
        /// earlier groups set and later ones still at their default. Calling it again creates a new
        /// object for every helper, and references taken from the old properties keep pointing at
        /// the previous objects.
        /// </summary>
        public void LoadClassesDAO()
        {
            // Libraries go first, so the helpers of every later step are constructed with them
            // already assigned.
            LoadLibraries();
            LoadMissions();
            LoadOthers();
            LoadMajStruBase();
            LoadEltsFacturation();
            LoadEtatsPriberel();
            LoadTempsDuSiteTgi();
            LoadMP100();
            LoadFactures();
            LoadDevisWord();
            LoadBudgetsActivites();
            LoadPrelvtSEPA();
            LoadCollab();
            LoadDatasHistoCollEntiteProduits();
            LoadObligationsLegales();
            // LoadTemps runs before LoadImprFact, so the final FichierXml01 and the GiTempsMdb
            // helpers are set when the ImprFact helpers are constructed, although ImprFact is
            // declared much earlier in the class.
            LoadTemps();
            LoadImprFact();
            LoadProduitsCategorie();
            LoadRelevesRelances();
            LoadSaisieTemps();
            LoadDatasDevisLM();
            // Runs last, so once this call returns, every property assigned by the load steps
            // holds the object made during this run.
            LoadDossiers();
        }
    }
}
