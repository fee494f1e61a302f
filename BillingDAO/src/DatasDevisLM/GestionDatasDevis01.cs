/*
 * Builds a three-level validation TreeView of quotes. Entity nodes sit at the root, one node per
 * dossier and DevisDateLM pair sits under them, and one node per DevisLMMission row sits under
 * those; each node's Tag holds a StruGestionDevis flagged with its level.
 * LancerChargerTreeViewForValidationDevis opens the base, prepares the tree and calls the entity
 * loader, which calls the dossier loader for each new entity, which calls the mission loader for
 * each new dossier-quote. Each loader builds SQL text that includes the shared filter clause from
 * szRenvSubQryWhForDevisDateLM and reads an ADODB recordset into
 * strDatasValidDevisArg.strGestionDevis. That working structure is shared state: the ids an outer
 * loader writes there are what the inner loader's query filters on, so the nesting order matters.
 */
using System;
using Microsoft.VisualBasic;

namespace BillingDAO.DatasDevisLM
{
    /// <summary>
    /// Holds no per-call state of its own: every loading method passes one StruDatasValidDevis by
    /// ref, and that structure carries the filters, the connection arguments, the TreeView, the
    /// current nodes and the row buffer.
    /// </summary>
    public class GestionDatasDevis01
    {
        /// <summary>
        /// Passed on to the TreeView01 helper that clears the tree in
        /// LancerChargerTreeViewForValidationDevis.
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Source of the Library, CopyLibrary, LibraryBdd and RensStructTables helpers that every
        /// query builder and loader below relies on.
        /// </summary>
        Libraries.ClassesDAO ClassesDAO { get; set; }
        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the ImageList given to the TreeView, so the image indices 1, 3 and 8 used below
        /// refer to entries in that list.
        /// </summary>
        Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Keeps the shared argument and class objects and builds each helper with the same pair,
        /// so all helpers work against the same context as this class.
        /// </summary>
        public GestionDatasDevis01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Renseigner la structure gestion devis avec les données de l'entité
        /// </summary>
        /// <param name="strDatasValidDevisArg">Champ type structure StruDatasValidDevis </param>
        /// <param name="strGestionDevisArg">Champ type structure StruGestionDevis à renseigner</param>
        void RensStruGestionDevisForEntite(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg
                                           , ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // Starts from a new, initialized instance on every call, so each node Tag gets a fresh
            // StruGestionDevis. Fields that the current level does not set keep their Initialize
            // values instead of data left over from an earlier row.
            strGestionDevisArg = new ConstantsTypes.StruGestionDevis();
            strGestionDevisArg.Initialize();
            // Only the four entity-level table structures (Dossiers, DossierQuatre, DossierSuppl,
            // DossierAutre of the entity) are taken from the working structure; this is all an
            // entity node Tag carries.
            strGestionDevisArg.strTablesMission.strDosEntite = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite;
            strGestionDevisArg.strTablesMission.strDoqEntite = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDoqEntite;
            strGestionDevisArg.strTablesMission.strDopEntite = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDopEntite;
            strGestionDevisArg.strTablesMission.strDodEntite = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDodEntite;
        }

        void RensStruGestionDevisForDossierAndDevis(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg
                                                    , ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // Levels build on each other: the entity part is filled first, which also resets the
            // target, and then the dossier and quote fields are added on top.
            RensStruGestionDevisForEntite(ref strDatasValidDevisArg, ref strGestionDevisArg);
            strGestionDevisArg.strTablesMission.strDosDossier = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier;
            strGestionDevisArg.strTablesMission.strDoqDossier = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDoqDossier;
            strGestionDevisArg.strTablesMission.strDopDossier = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDopDossier;
            strGestionDevisArg.strTablesMission.strDodDossier = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDodDossier;
            strGestionDevisArg.strTablesMission.strDotDossier = strDatasValidDevisArg.strGestionDevis.strTablesMission.strDotDossier;
            // The DevisDateLM, its millésime and its accounting category come from the row that
            // the dossier loader read just before calling this, so they describe the quote of the
            // node being created.
            strGestionDevisArg.strDdl = strDatasValidDevisArg.strGestionDevis.strDdl;
            strGestionDevisArg.strMimDevisDateLM = strDatasValidDevisArg.strGestionDevis.strMimDevisDateLM;
            strGestionDevisArg.strCac = strDatasValidDevisArg.strGestionDevis.strCac;
        }

        void RensStruGestionDevisForMission(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg
                                            , ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // A mission Tag gets the entity and dossier data as well, so a mission node alone is
            // enough to know which entity, dossier and quote it belongs to.
            RensStruGestionDevisForDossierAndDevis(ref strDatasValidDevisArg, ref strGestionDevisArg);
            // From here on the mission-level parts are taken through Clone() rather than by plain
            // assignment.
            strGestionDevisArg.strDmm = strDatasValidDevisArg.strGestionDevis.strDmm.Clone();
            strGestionDevisArg.strMicDevisLMMission = strDatasValidDevisArg.strGestionDevis.strMicDevisLMMission.Clone();
            // Replaces the strMimDevisDateLM value set in RensStruGestionDevisForDossierAndDevis
            // with a Clone() of the same source field.
            strGestionDevisArg.strMimDevisDateLM = strDatasValidDevisArg.strGestionDevis.strMimDevisDateLM.Clone();
            strGestionDevisArg.strTablesMission.strGrp = strDatasValidDevisArg.strGestionDevis.strTablesMission.strGrp.Clone();
            strGestionDevisArg.strTablesMission.strGra = strDatasValidDevisArg.strGestionDevis.strTablesMission.strGra.Clone();
            strGestionDevisArg.strTablesMission.strMis = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMis.Clone();
            strGestionDevisArg.strTablesMission.strMia = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMia.Clone();
            strGestionDevisArg.strTablesMission.strMic = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMic.Clone();
            strGestionDevisArg.strTablesMission.strMim = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMim.Clone();
            strGestionDevisArg.strTablesMission.strMil = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMil.Clone();
            strGestionDevisArg.strTablesMission.strAdr = strDatasValidDevisArg.strGestionDevis.strTablesMission.strAdr.Clone();
        }

        /// <summary>
        /// Renvoyer le code du noeud à afficher en fonction du n° d'enreg DMM
        /// </summary>
        /// <param name="vlNoEnregDmmArg">No d'enreg DEVISLMMISSION</param>
        string szRenvCodeNoeudDevisLMMission(int? vlNoEnregDmmArg)
        {
            // Mission node keys depend only on the DevisLMMission record number. For example,
            // record 15 gives "DevisLMMission-15". They are looked up only inside the current
            // dossier node's Nodes, so the same key under another dossier node does not clash.
            return "DevisLMMission-" + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregDmmArg));
        }

        /// <summary>
        /// Renvoyer le code du noeud à afficher en fonction du n° d'enreg dos
        /// </summary>
        /// <param name="vlNoEnregDosArg">No d'enreg Dossier</param>
        public string szRenvCodeNoeudDossierDevisDateLM(int? vlNoEnregDosArg, int? vlNoEnregDdlArg)
        {
            // The key joins the dossier record number and the DevisDateLM record number. Dossier
            // 42 with quote 7 gives "DossierDevisDateLM-42-7", so one dossier with several quotes
            // gets one node per quote.
            return "DossierDevisDateLM-" + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregDosArg)) + "-" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregDdlArg));
        }

        /// <summary>
        /// Renvoyer le code du noeud à afficher en fonction du n° d'enreg dos
        /// </summary>
        /// <param name="vlNoEnregDosArg">No d'enreg Dossier</param>
        public string szRenvCodeNoeudEntiteDevisDateLM(int? vlNoEnregDosArg)
        {
            // Entity node keys use the entity's Dossiers record number, for example
            // "EntiteDevisDateLM-42"; these keys are searched among the TreeView's root nodes.
            return "EntiteDevisDateLM-" + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregDosArg));
        }

        /// <summary>
        /// Renvoyer Sub-requête associée aux dossier en fonction des filtres passés
        /// </summary> 
        /// <param name="strAffDevisVpdArg">Champ type structure des datas associé aux filtres</param>
        /// <returns>Sub-requête générée</returns>
        string szRenvSubQryWhForDevisDateLM(ref ConstantsTypes.StruAffDevisVpd strAffDevisVpdArg)
        {
            // Builds the WHERE body shared by all three queries, always against the alias Ddl01.
            // The result has no leading "Where", and callers add it only when the text is not
            // empty.
            string szSubQryWhArg; bool bSaisisEtValidesArg; bool bNonValidesArg; bool bValidesArg; bool bContratNonGenereArg; bool bContratAvecGenereArg;

            bSaisisEtValidesArg = false; bNonValidesArg = false; bValidesArg = false;
            bContratAvecGenereArg = false; bContratNonGenereArg = false; szSubQryWhArg = "";
            // The entity, dossier and millésime ids of the filter structure go in first, each
            // through szAjoutFieldIntegerNullClauseWhere with the "=" operator.
            szSubQryWhArg = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szSubQryWhArg, "Ddl01.ddlNoEnregDosEntite", strAffDevisVpdArg.vlNoEnregDosEntite, "=", true);
            szSubQryWhArg = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szSubQryWhArg, "Ddl01.ddlNoEnregDosDossier", strAffDevisVpdArg.vlNoEnregDosDossier, "=", true);
            szSubQryWhArg = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhere(szSubQryWhArg, "Ddl01.ddlNoEnregMim", strAffDevisVpdArg.vlNoEnregMim, "=", true);
            // The quote status filter only sets flags here; apart from eGenerProvi, which writes
            // its clause directly, the SQL is appended by the flag blocks below. A status value
            // matching no case adds no status condition at all.
            switch (strAffDevisVpdArg.viStatutDevisPM)
            {
                // Drafts: only the ddlDateValidation Is NULL condition is added.
                case (int)ConstantsTypes.EnumDevisVpd.eBrouillons:
                    bSaisisEtValidesArg = false;
                    bNonValidesArg = true;
                    bValidesArg = false;
                    break;
                // Adds both ddlDateSignature Is Not NULL and ddlDateValidation Is Not NULL.
                case (int)ConstantsTypes.EnumDevisVpd.eValides:
                    bSaisisEtValidesArg = true;
                    bNonValidesArg = false;
                    bValidesArg = true;
                    break;
                // Adds only ddlDateValidation Is Not NULL; no signature condition.
                case (int)ConstantsTypes.EnumDevisVpd.eNonValides:
                    bSaisisEtValidesArg = false;
                    bNonValidesArg = false;
                    bValidesArg = true;
                    break;
                // Adds the "some mission with no billing creation date" subquery here, then the
                // signature and validation conditions through the flags.
                case (int)ConstantsTypes.EnumDevisVpd.eGenerProvi:
                    bSaisisEtValidesArg = true;
                    bNonValidesArg = false;
                    bValidesArg = true;
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                    szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnreg In (Select Dmm01.dmmNoEnregDdl From DevisLMMission As Dmm01 ";
                    szSubQryWhArg = szSubQryWhArg + "Where Dmm01.dmmDateCreationMissionInFacturation Is Null)";
                    break;
                // Only sets bContratNonGenereArg; the block after the switch then adds the
                // PRIBEREL subquery and turns on the signature and validation conditions.
                case (int)ConstantsTypes.EnumDevisVpd.eMissionAvenantNonGenerePriberel:
                    bContratNonGenereArg = true;
                    break;
                // All three flags stay false, so this status adds no status condition and only the
                // invalidation and expiry filters can narrow the quotes.
                case (int)ConstantsTypes.EnumDevisVpd.eBrouillonsNonValides:
                    bSaisisEtValidesArg = false;
                    bNonValidesArg = false;
                    bValidesArg = false;
                    break;
                // Requires signature and validation, plus the two subqueries of the
                // bContratAvecGenereArg block.
                case (int)ConstantsTypes.EnumDevisVpd.eGenereContratAvec:
                    bContratAvecGenereArg = true;
                    bSaisisEtValidesArg = true;
                    bNonValidesArg = false;
                    bValidesArg = true;
                    break;
                // Both "generated" blocks below apply, and their clauses are joined by AND, so a
                // quote must have one mission not yet created in the PRIBEREL, one mission already in
                // billing and one mission with a MissionAutre row.
                case (int)ConstantsTypes.EnumDevisVpd.eGenereContratAvecEtSans:
                    // The false flags set here do not last: the bContratNonGenereArg block below
                    // sets bSaisisEtValidesArg and bValidesArg back to true, so signature and
                    // validation conditions are added as well.
                    bContratAvecGenereArg = true;
                    bContratNonGenereArg = true;
                    bSaisisEtValidesArg = false;
                    bNonValidesArg = false;
                    bValidesArg = false;
                    break;
            }
            // Reached for eMissionAvenantNonGenerePriberel and eGenereContratAvecEtSans. It forces
            // the signed and validated flags and excludes the draft flag, whatever the switch set.
            if (bContratNonGenereArg == true)
            {
                bSaisisEtValidesArg = true;
                bNonValidesArg = false;
                bValidesArg = true;
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnreg In (Select Dmm01.dmmNoEnregDdl From DevisLMMission As Dmm01 ";
                szSubQryWhArg = szSubQryWhArg + "Where Dmm01.dmmDateCreationMissionInPRIBEREL Is Null)";
            }
            // Two separate IN subqueries: one asks for a mission with a billing creation date, the
            // other for a mission having a MissionAutre row. They need not be the same
            // DevisLMMission row.
            if (bContratAvecGenereArg == true)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnreg In (Select Dmm01.dmmNoEnregDdl From DevisLMMission As Dmm01 ";
                szSubQryWhArg = szSubQryWhArg + "Where Dmm01.dmmDateCreationMissionInFacturation Is Not Null)";
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnreg In (Select Dmm01.dmmNoEnregDdl From DevisLMMission As Dmm01 ";
                szSubQryWhArg = szSubQryWhArg + "Inner Join MissionAutre As Mia01 On (Mia01.miaNoEnregDmm = Dmm01.dmmNoEnreg)) ";
            }
            // The three flag blocks run in this fixed order, after the subqueries. Each is
            // preceded by AjoutAndSqlWhereFrm, as is every condition appended directly in this
            // method.
            if (bSaisisEtValidesArg == true)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlDateSignature Is Not NULL ";
            }
            if (bValidesArg == true)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlDateValidation Is Not NULL ";
            }
            // bNonValidesArg and bValidesArg are never both true after the switch and the block
            // above, so this method never emits the two opposite ddlDateValidation conditions
            // together.
            if (bNonValidesArg == true)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlDateValidation Is NULL ";
            }
            // Invalidation filter: eInvalides keeps quotes with an invalidation date,
            // eNonInvalides keeps those without, and any other value adds nothing.
            switch (strAffDevisVpdArg.viGrpDevisInvalidesPM)
            {
                case (int)ConstantsTypes.EnumGrpDevisVpd.eInvalides:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                    szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlDateInvalidation Is Not NULL ";
                    break;
                case (int)ConstantsTypes.EnumGrpDevisVpd.eNonInvalides:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                    szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlDateInvalidation Is NULL ";
                    break;
            }
            // Expiry is judged only by membership in viewDevisDateLM02: eExpires keeps quotes
            // listed in that view and eNonExpires keeps the rest. Any other value leaves expiry
            // unfiltered.
            switch (strAffDevisVpdArg.viGrpDevisExpiresPM)
            {
                case (int)ConstantsTypes.EnumGrpDevisVpd.eExpires:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                    szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnreg In (Select Ddl14.ddlNoEnreg From viewDevisDateLM02 As Ddl14) ";
                    break;
                case (int)ConstantsTypes.EnumGrpDevisVpd.eNonExpires:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
                    szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnreg Not In (Select Ddl14.ddlNoEnreg From viewDevisDateLM02 As Ddl14) ";
                    break;
            }

            // For example, eValides with eNonInvalides, no expiry choice and no id filters yields
            // the signature, validation and invalidation conditions in that order.
            return szSubQryWhArg;
        }

        /// <summary>
        /// Renvoyer la Requête de recherche des Devis associés à la mission
        /// </summary> 
        /// <param name="strDatasValidDevisArg">Champ type structure des datas validation devis</param>
        /// <returns>Requête de recherche</returns>
        string szRenvQryForDevisLMMission(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            // Returns the query that lists the DevisLMMission rows of one quote, with their
            // mission, code, millésime, label, address and group details.
            string szSubQryWhArg;

            // Mic02 and Mim02 columns are renamed with the DevisLMMission suffix because Mic01.*
            // and Mim01.* bring columns of the same names from the Missions chain.
            // RensStruTableMissionCodeWithAlias and RensStruTableMissionMillesimeWithAlias read
            // them through the "DevisLMMission" alias.
            string szQrySqlGenArg = "Select Dmm01.*, Mia01.*, Mis01.*, Mim01.*, Mic01.*, Grp01.*, Gra01.*, Mil01.*, Adr01.*, ";
            szQrySqlGenArg = szQrySqlGenArg + " Mic02.micNoEnreg As micNoEnregDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mic02.micCodeMission As micCodeMissionDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mic02.micLibelleMission As micLibelleMissionDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mic02.micLettreDeMission As micLettreDeMissionDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mic02.micToutesPrestationsEligibles As micToutesPrestationsEligiblesDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mic02.micGuid As micGuidDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mic02.micTimeStamp As micTimeStampDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mim02.mimNoEnreg As mimNoEnregDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mim02.mimCodeMillesime As mimCodeMillesimeDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mim02.mimLettreDeMission As mimLettreDeMissionDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mim02.mimGuid As mimGuidDevisLMMission,";
            szQrySqlGenArg = szQrySqlGenArg + " Mim02.mimTimeStamp As mimTimeStampDevisLMMission";
            // The inner joins tie each row to its quote, to the quote mission's own code
            // (dmmNoEnregMic) and to the quote's millésime (ddlNoEnregMim). A DevisLMMission row
            // missing any of these is not returned.
            szQrySqlGenArg = szQrySqlGenArg + " From DevisLMMission As Dmm01 ";
            szQrySqlGenArg = szQrySqlGenArg + " Inner Join DevisDateLM As Ddl01 On (Dmm01.dmmNoEnregDdl = Ddl01.ddlNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Inner Join MissionCode As Mic02 On (Mic02.micNoEnreg = Dmm01.dmmNoEnregMic) ";
            szQrySqlGenArg = szQrySqlGenArg + " Inner Join MissionMillesime As Mim02 On (Mim02.mimNoEnreg = Ddl01.ddlNoEnregMim) ";
            // Everything from MissionAutre on is left joined, so a DevisLMMission row without a
            // MissionAutre still appears with nulls. Several MissionLibelle or GroupeAutre rows
            // give several result rows for one DevisLMMission.
            szQrySqlGenArg = szQrySqlGenArg + " Left Join MissionAutre As Mia01 On (Mia01.miaNoEnregDmm = Dmm01.dmmNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join Missions As Mis01 On (Mis01.misNoEnreg = Mia01.miaNoEnregMis) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join MissionMillesime As Mim01 On (Mim01.mimNoEnreg = Mis01.misNoEnregMim) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join MissionCode As Mic01 On (Mic01.micNoEnreg = Mis01.misNoEnregMic) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join Adresses As Adr01 On (Adr01.adrNoEnreg = Mia01.miaNoEnregAdr) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join MissionLibelle As Mil01 On (Mis01.misNoEnreg = Mil01.milNoEnregMis) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join Groupes As Grp01 On (Grp01.grpNoEnreg = Mis01.misNoEnregGrp) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join GroupeAutre As Gra01 On (Grp01.grpNoEnreg = Gra01.graNoEnregGrp) ";
            // The filter clause is built from the same filter structure as the outer queries, so
            // mission rows obey the same status, invalidation and expiry choices as their parent
            // quote.
            szSubQryWhArg = szRenvSubQryWhForDevisDateLM(ref strDatasValidDevisArg.strAffDevisVpd);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
            // The entity and dossier ids are the ones the outer loaders last wrote into the
            // working structure, which is why this query only makes sense when called from inside
            // the dossier loop.
            szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnregDosEntite = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite.vlDosNoEnreg, false);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
            szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnregDosDossier = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier.vlDosNoEnreg, false);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
            // Restricts the rows to the quote of the dossier node being built, taken from strDdl
            // as filled from the current dossier row.
            szSubQryWhArg = szSubQryWhArg + "Dmm01.dmmNoEnregDdl = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strGestionDevis.strDdl.vlDdlNoEnreg, false);
            if (ClassesDAO.CopyLibrary.szNullVide(szSubQryWhArg) != "")
                szQrySqlGenArg = szQrySqlGenArg + " Where " + szSubQryWhArg;
            // Rows come grouped by the quote mission label, then by DevisLMMission number, which
            // fixes the order in which mission nodes are added.
            szQrySqlGenArg = szQrySqlGenArg + " Order By Mic02.micLibelleMission, Dmm01.dmmNoEnreg";
            return szQrySqlGenArg;
        }

        /// <summary>
        /// Afficher la liste des DevisLMMission pour validation devis - validation mission sur TreeView
        /// </summary>
        /// <param name="strDatasValidDevisArg">Type structure des datas validation devis</param>
        void ChargerMissionValidationDevisForTreeView(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            // Adds the mission nodes under the dossier-quote node for the quote currently held in
            // strDatasValidDevisArg.strGestionDevis.strDdl.
            string szQrySqlArg;
            string szNodeMissionArg;
            string szNodeDossArg;
            string szLibNodeArg;
            bool bSortiLoopArg;
            ADODB.Recordset objRecordsetArg = new ADODB.Recordset();
            ConstantsTypes.StruGestionDevis strGestionDevisArg = new ConstantsTypes.StruGestionDevis();

            //Sélectionner les enregistrements
            szQrySqlArg = szRenvQryForDevisLMMission(ref strDatasValidDevisArg);
            // Relies on the connection opened in LancerChargerTreeViewForValidationDevis through
            // strDatasValidDevisArg.strArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordsetArg, szQrySqlArg, strDatasValidDevisArg.strArg);
            // An empty result skips MoveFirst and the loop; the recordset is still closed at the
            // end.
            if (objRecordsetArg.RecordCount > 0)
            {
                objRecordsetArg.MoveFirst();
                bSortiLoopArg = false;
                while (!bSortiLoopArg)
                {
                    // The loop ends only when EOF is reached; each row advances with MoveNext
                    // before the next pass.
                    if (objRecordsetArg.EOF == false)
                    {
                        //Renseigner la structure table DevisLMMission
                        ClassesDAO.RensStructTables.RensStruTableDevisLMMission(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strDmm);
                        //Renseigner la structure table MissionAutre
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strMia);
                        //Renseigner la structure table Mission
                        ClassesDAO.RensStructTables.RensStruTableMissions(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strMis);
                        //Renseigner la structure table MissionMillesime
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strMim);
                        //Renseigner la structure table MissionCode
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strMic);
                        //Renseigner la structure table MissionLibelle
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strMil);
                        //Renseigner la structure table Adresses
                        ClassesDAO.RensStructTables.RensStruTableAdresses(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strAdr);
                        //Renseigner la structure table Groupes
                        ClassesDAO.RensStructTables.RensStruTableGroupes(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strGrp);
                        //Renseigner la structure table GroupeAutre
                        ClassesDAO.RensStructTables.RensStruTableGroupeAutre(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strGra);
                        //Renseigner la structure MissionCode : La structure MissionCode devisLM
                        ClassesDAO.RensStructTables.RensStruTableMissionCodeWithAlias(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strMicDevisLMMission, "DevisLMMission");
                        // These two fills read the aliased Mic02 and Mim02 columns into the
                        // quote-level code and millésime structures. They also overwrite the
                        // strMimDevisDateLM that the dossier loader filled from Mim01.
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesimeWithAlias(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strMimDevisDateLM, "DevisLMMission");

                        //Renvoyer le NoEnreg enreg Dos devis date LM
                        szNodeDossArg = szRenvCodeNoeudDossierDevisDateLM(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier.vlDosNoEnreg,
                                                                          strDatasValidDevisArg.strGestionDevis.strDdl.vlDdlNoEnreg);
                        //Récupérer le code du noeud Dossier
                        strDatasValidDevisArg.nodeDossierDevis = strDatasValidDevisArg.nodeEntite.Nodes[szNodeDossArg];
                        // When no dossier node matches, the row is skipped and no mission node is
                        // made for it.
                        if (strDatasValidDevisArg.nodeDossierDevis != null)
                        {
                            //Renvoyer le code du noeud à afficher en fonction du n° d'enreg DMM
                            szNodeMissionArg = szRenvCodeNoeudDevisLMMission(strDatasValidDevisArg.strGestionDevis.strDmm.vlDmmNoEnreg);
                            //Récupérer le code du noeud Mission
                            strDatasValidDevisArg.nodeMission = strDatasValidDevisArg.nodeDossierDevis.Nodes[szNodeMissionArg];

                            //Si pas existe, renseigner table, tag object et définir arborescence
                            if (strDatasValidDevisArg.nodeMission == null)
                            {
                                //Définir le libellé du noeud mission
                                szLibNodeArg = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strMicDevisLMMission.vszMicLibelleMission),
                                                                                           ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strMicDevisLMMission.vszMicCodeMission));
                                //Construire arborescence
                                strDatasValidDevisArg.nodeDossierDevis.Nodes.Add(szNodeMissionArg, szLibNodeArg, 1);
                                //Récupérer le code du noeud mission
                                strDatasValidDevisArg.nodeMission = strDatasValidDevisArg.nodeDossierDevis.Nodes[szNodeMissionArg];
                                //Get la structure
                                RensStruGestionDevisForMission(ref strDatasValidDevisArg, ref strGestionDevisArg);
                                //Définir qu'il s'agit de l'enreg mission
                                strGestionDevisArg.bEstMission = true;
                                //Mettre dans le tag du noeud l'objet structure de type mission
                                strDatasValidDevisArg.nodeMission.Tag = strGestionDevisArg;
                            }
                        }
                        // Rows whose mission node already exists, such as the extra rows from the
                        // left joins, are read into the structure but add no node. The Tag keeps
                        // the data of the first row for that DevisLMMission.
                        objRecordsetArg.MoveNext();
                    }
                    else
                    {
                        bSortiLoopArg = true;
                    }
                }
            }
            // Called once per dossier-quote node, so for N such nodes this method opens and closes
            // N recordsets in turn.
            objRecordsetArg.Close();
        }

        /// <summary>
        /// Renvoyer la Requête de recherche des dossiers associés au dossier - Devis
        /// </summary> 
        /// <param name="strAffDevisVpdArg">Champ type structure des datas associé aux filtres</param>
        /// <returns>Requête de recherche</returns>
        public string szRenvQryForDossierDevisDateLM(ref ConstantsTypes.StruAffDevisVpd strAffDevisVpdArg, 
                                                     ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // Returns the query listing, for one entity, each dossier that carries a DevisDateLM
            // matching the filters.
            string szSubQryWhArg;

            //Construction du Select
            string szQrySqlGenArg = "Select Dos01.*, Doq01.*, Mim01.*, Ddl01.*, Cac01.*, Dop01.*, Dot01.*, Dod01.* ";
            szQrySqlGenArg = szQrySqlGenArg + " From Dossiers As Dos01 ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dos01.dosNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join DossierSuppl As Dop01 On (Dop01.dopNoEnregDos = Dos01.dosNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join DossierTer As Dot01 On (Dot01.dotNoEnregDos = Dos01.dosNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join DossierAutre As Dod01 On (Dod01.dodNoEnregDos = Dos01.dosNoEnreg) ";
            // Joining on ddlNoEnregDosDossier makes one row per dossier and quote pair, which the
            // dossier loader turns into one node per pair.
            szQrySqlGenArg = szQrySqlGenArg + " Inner Join DevisDateLM As Ddl01 On (Ddl01.ddlNoEnregDosDossier = Dos01.dosNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Inner Join MissionMillesime As Mim01 On (Mim01.mimNoEnreg = Ddl01.ddlNoEnregMim) ";
            // Inner joins on MissionMillesime and CategorieComptable drop quotes that lack a
            // millésime or an accounting category.
            szQrySqlGenArg = szQrySqlGenArg + " Inner Join CategorieComptable As Cac01 On (Cac01.cacNoEnreg = Ddl01.ddlNoEnregCac) ";

            //Renseigner la sub-while
            szSubQryWhArg = szRenvSubQryWhForDevisDateLM(ref strAffDevisVpdArg);
            // The entity id comes from strGestionDevisArg, which the entity loader filled from its
            // current row just before calling the dossier loader.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSubQryWhArg);
            szSubQryWhArg = szSubQryWhArg + "Ddl01.ddlNoEnregDosEntite = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strTablesMission.strDosEntite.vlDosNoEnreg, false);
            if (ClassesDAO.CopyLibrary.szNullVide(szSubQryWhArg) != "")
                szQrySqlGenArg = szQrySqlGenArg + " Where " + szSubQryWhArg;
            // Orders by dossier name, then millésime code, so quotes of one dossier are added next
            // to each other.
            szQrySqlGenArg = szQrySqlGenArg + " Order By Dos01.dosNomDossier, Mim01.mimCodeMillesime";

            //Renvoyer la Requête
            return szQrySqlGenArg;
        }

        /// <summary>
        /// Afficher la liste des dossiers avec devis associés pour mission validation devis!
        /// </summary>
        /// <param name="strDatasValidDevisArg">Champ sous forme de structure datas validations devis</param>
        void ChargerDossierDevisValidationDevisForTreeView(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            // Adds, under the entity node of the current entity, one node per dossier and
            // DevisDateLM pair, then loads that pair's missions at once.
            string szQrySqlArg, szNodeDossArg, szLibNodeArg;
            bool bGroupDateArg, bSortiLoopArg;
            ADODB.Recordset objRecordsetArg = new ADODB.Recordset();
            ConstantsTypes.StruGestionDevis strGestionDevisArg = new ConstantsTypes.StruGestionDevis();

            //Sélectionner les enregistrements
            szQrySqlArg = szRenvQryForDossierDevisDateLM(ref strDatasValidDevisArg.strAffDevisVpd, ref strDatasValidDevisArg.strGestionDevis);
            // Each row overwrites the dossier, quote, millésime and category parts of
            // strDatasValidDevisArg.strGestionDevis, while the entity part set by the caller stays
            // as it is.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordsetArg, szQrySqlArg, strDatasValidDevisArg.strArg);
            if (objRecordsetArg.RecordCount > 0)
            {
                objRecordsetArg.MoveFirst();
                bSortiLoopArg = false;
                while (!bSortiLoopArg)
                {
                    if (objRecordsetArg.EOF == false)
                    {
                        //Renseigner la structure table Dossiers
                        ClassesDAO.RensStructTables.RensStruTableDossiers(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier);
                        //Renseigner la structure table DossierQuatre
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDoqDossier);
                        //Renseigner la structure table DossierSuppl
                        ClassesDAO.RensStructTables.RensStruTableDossierSuppl(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDopDossier);
                        //Renseigner la structure table DossierTer
                        ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDotDossier);
                        //Renseigner la structure table DossierAutre
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDodDossier);
                        //Renseigner la structure table DevisDateLM
                        ClassesDAO.RensStructTables.RensStruTableDevisDateLM(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strDdl);
                        //Renseigner la structure table MissionMillesime
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strMimDevisDateLM);
                        //Renseigner la structure table CategorieComptable
                        ClassesDAO.RensStructTables.RensStruTableCategorieComptable(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strCac);

                        //Définir le nom du noeud (entite]
                        szNodeDossArg = szRenvCodeNoeudEntiteDevisDateLM(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite.vlDosNoEnreg);
                        //Récupérer le code du noeud Entite
                        strDatasValidDevisArg.nodeEntite = strDatasValidDevisArg.trvTreeView.Nodes[szNodeDossArg];
                        // If the entity node cannot be found among the root nodes, the row adds
                        // nothing.
                        if (strDatasValidDevisArg.nodeEntite != null)
                        {
                            //Renvoyer le code du noeud à afficher en fonction du n° d'enreg
                            szNodeDossArg = szRenvCodeNoeudDossierDevisDateLM(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier.vlDosNoEnreg,
                                                                              strDatasValidDevisArg.strGestionDevis.strDdl.vlDdlNoEnreg);
                            //Récupérer le code du noeud Dossier
                            strDatasValidDevisArg.nodeDossierDevis = strDatasValidDevisArg.nodeEntite.Nodes[szNodeDossArg];
                            //Si pas existe renseigner table, tag object et définir arborescence
                            if (strDatasValidDevisArg.nodeDossierDevis == null)
                            {
                                // The label is the name, business name and code joined by
                                // szRenvChaineWith3Chaines, followed by a space, a dash and a
                                // space; the quote part is appended below.
                                szLibNodeArg = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier.vszDosNomDossier),
                                                                                           ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier.vszDosRaisonSociale),
                                                                                           ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosDossier.vszDosCodeDossier)) + Strings.Space(1) + "-" + Strings.Space(1); ;
                                // A quote without a piece number is shown by its record number
                                // instead. Only such quotes can get the [Exp] mark, and only while
                                // they are not invalidated.
                                if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strDdl.vszDdlNumeroDevisPiece) == "")
                                {
                                    szLibNodeArg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strGestionDevis.strDdl.vlDdlNoEnreg));
                                    bGroupDateArg = true;
                                }
                                else
                                {
                                    // With a piece number, the label shows that number, plus "
                                    // [Sign]" when ddlDateSignature is set. For example, piece D12
                                    // signed and invalidated gives "... - D12 [Sign] [Inv]".
                                    bGroupDateArg = false;
                                    szLibNodeArg += strDatasValidDevisArg.strGestionDevis.strDdl.vszDdlNumeroDevisPiece;
                                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strDatasValidDevisArg.strGestionDevis.strDdl.vDdlDateSignature) == false)
                                    {
                                        szLibNodeArg += " [Sign]";
                                    }
                                }
                                // Invalidation is checked for both kinds of quote, and it also
                                // clears bGroupDateArg so an invalidated quote never gets "
                                // [Exp]".
                                if (ClassesDAO.CopyLibrary.bTesteIsNull(strDatasValidDevisArg.strGestionDevis.strDdl.vDdlDateInvalidation) == false)
                                {
                                    szLibNodeArg += " [Inv]";
                                    bGroupDateArg = false;
                                }
                                // [Exp] needs an expiration date and a positive result from
                                // iCompDateNull comparing that date with vDateJour().
                                if (bGroupDateArg == true && ClassesDAO.CopyLibrary.bTesteIsNull(strDatasValidDevisArg.strGestionDevis.strDdl.vDdlDateExpiration) == false &&
                                    ClassesDAO.CopyLibrary.iCompDateNull(strDatasValidDevisArg.strGestionDevis.strDdl.vDdlDateExpiration, ClassesDAO.CopyLibrary.vDateJour()) > 0)
                                {
                                    szLibNodeArg += " [Exp]";
                                }
                                // Dossier-quote nodes use image index 8 in the list loaded by
                                // LancerChargerTreeViewForValidationDevis.
                                strDatasValidDevisArg.nodeEntite.Nodes.Add(szNodeDossArg, szLibNodeArg, 8);
                                strDatasValidDevisArg.nodeDossierDevis = strDatasValidDevisArg.nodeEntite.Nodes[szNodeDossArg];
                                // The Tag is built after the node exists and before the mission
                                // loader runs, because the mission loader overwrites strDmm, the
                                // mission tables and strMimDevisDateLM in the shared structure.
                                RensStruGestionDevisForDossierAndDevis(ref strDatasValidDevisArg, ref strGestionDevisArg);
                                //Définir qu'il s'agit de l'enreg dossier
                                strGestionDevisArg.bEstDossierDevis = true;
                                //Mettre dans le tag du noeud l'objet structure de type dossier
                                strDatasValidDevisArg.nodeDossierDevis.Tag = strGestionDevisArg;
                                // Missions are loaded right after the node is created, while
                                // strDosDossier and strDdl still hold this row's values that the
                                // mission query and the node lookup depend on.
                                ChargerMissionValidationDevisForTreeView(ref strDatasValidDevisArg);
                            }
                        }
                        objRecordsetArg.MoveNext();
                    }
                    else
                    {
                        bSortiLoopArg = true;
                    }
                }

            }
            objRecordsetArg.Close();
        }

        /// <summary>
        /// Renvoyer la Requête de recherche des devis par entité
        /// </summary> 
        /// <param name="strAffDevisVpdArg">Champ type structure des datas associé aux filtres</param>
        /// <returns>Requête de recherche</returns>
        public string szRenvQryForEntitesDevisDateLM(ref ConstantsTypes.StruAffDevisVpd strAffDevisVpdArg)
        {
            // Returns the query listing each entity that has at least one DevisDateLM matching the
            // filters.
            string szSubQryWhArg;

            //Construction du Select
            string szQrySqlGenArg = "Select Dos01.*, Doq01.*, Dop01.*, Dod01.* ";
            szQrySqlGenArg = szQrySqlGenArg + " From Dossiers As Dos01 ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dos01.dosNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join DossierAutre As Dod01 On (Dod01.dodNoEnregDos = Dos01.dosNoEnreg) ";
            szQrySqlGenArg = szQrySqlGenArg + " Left Join DossierSuppl As Dop01 On (Dop01.dopNoEnregDos = Dos01.dosNoEnreg) ";
            // The join returns one row per matching quote, so an entity with several quotes comes
            // back several times; the entity loader adds only the first.
            szQrySqlGenArg = szQrySqlGenArg + " Inner Join DevisDateLM As Ddl01 On (Ddl01.ddlNoEnregDosEntite = Dos01.dosNoEnreg) ";

            //Renseigner la sub-while
            szSubQryWhArg = szRenvSubQryWhForDevisDateLM(ref strAffDevisVpdArg);
            // Unlike the other two query builders, no id condition is appended here, so the Where
            // is added only when the filter clause has some text.
            if (ClassesDAO.CopyLibrary.szNullVide(szSubQryWhArg) != "")
                szQrySqlGenArg = szQrySqlGenArg + " Where " + szSubQryWhArg;
            szQrySqlGenArg = szQrySqlGenArg + " Order By Dos01.dosNomDossier";

            //Renvoyer la Requête
            return szQrySqlGenArg;
        }

        /// <summary>
        /// Afficher la liste des entités avec devis associés pour mission validation devis!
        /// </summary>
        /// <param name="strDatasValidDevisArg">Champ structure des datas de validation des devis</param>
        void ChargerEntiteValidationDevisForTreeView(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            // Root of the loading chain: adds one root node per entity, then loads its dossiers
            // and missions depth-first before moving to the next entity row.
            string szQrySqlArg, szNodeDossArg, szLibNodeArg;
            bool bSortiLoopArg;
            ADODB.Recordset objRecordsetArg = new ADODB.Recordset();
            ConstantsTypes.StruGestionDevis strGestionDevisArg = new ConstantsTypes.StruGestionDevis();

            //Sélectionner les enregistrements
            szQrySqlArg = szRenvQryForEntitesDevisDateLM(ref strDatasValidDevisArg.strAffDevisVpd);
            // Opens a recordset while the dossier and mission loaders, called from inside this
            // loop, open and close their own ones on the same strArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordsetArg, szQrySqlArg, strDatasValidDevisArg.strArg);
            if (objRecordsetArg.RecordCount > 0)
            {
                objRecordsetArg.MoveFirst();
                bSortiLoopArg = false;
                while (!bSortiLoopArg)
                {
                    if (objRecordsetArg.EOF == false)
                    {
                        //Renseigner la structure table Dossiers
                        ClassesDAO.RensStructTables.RensStruTableDossiers(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite);
                        //Renseigner la structure table DossierQuatre
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDoqEntite);
                        //Renseigner la structure table DossierAutre
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDodEntite);
                        //Renseigner la structure table DossierSuppl
                        ClassesDAO.RensStructTables.RensStruTableDossierSuppl(objRecordsetArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strDopEntite);

                        //Définir le nom du noeud (entite]
                        szNodeDossArg = szRenvCodeNoeudEntiteDevisDateLM(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite.vlDosNoEnreg);
                        //Récupérer le code du noeud Entite
                        strDatasValidDevisArg.nodeEntite = strDatasValidDevisArg.trvTreeView.Nodes[szNodeDossArg];
                        //Si pas existe renseigner table, tag object et définir arborescence
                        if (strDatasValidDevisArg.nodeEntite == null)
                        {
                            // Entity labels are the name, business name and code only, with no
                            // quote part.
                            szLibNodeArg = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite.vszDosNomDossier),
                                                                                       ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite.vszDosRaisonSociale),
                                                                                       ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strGestionDevis.strTablesMission.strDosEntite.vszDosCodeDossier));
                            // Entity nodes are added at the root with image index 1.
                            strDatasValidDevisArg.trvTreeView.Nodes.Add(szNodeDossArg, szLibNodeArg, 1);
                            //Récupérer le code du noeud entite
                            strDatasValidDevisArg.nodeEntite = strDatasValidDevisArg.trvTreeView.Nodes[szNodeDossArg];
                            //Get la structure
                            RensStruGestionDevisForEntite(ref strDatasValidDevisArg, ref strGestionDevisArg);
                            //Définir qu'il s'agit de l'enreg entité
                            strGestionDevisArg.bEstEntite = true;
                            //Mettre dans le tag du noeud l'objet structure de type entité
                            strDatasValidDevisArg.nodeEntite.Tag = strGestionDevisArg;
                            //Charger les dossiers des devisDateLM
                            ChargerDossierDevisValidationDevisForTreeView(ref strDatasValidDevisArg);
                        }
                        // A repeated row for an entity already in the tree only refreshes the
                        // entity part of the working structure; its dossiers were loaded the first
                        // time.
                        objRecordsetArg.MoveNext();
                    }
                    else
                    {
                        bSortiLoopArg = true;
                    }
                }
            }
            objRecordsetArg.Close();
        }

        /// <summary>
        /// Charger la liste des mission vlidation associée aux devis sur TreeView
        /// </summary>
        /// <param name="strDatasValidDevisArg">Champ sous forme de structure StruDatasValidDevis</param>
        /// <param name="bSupprTreeViewArg">Booléen true oui - False non Supprimer éléments TreeView Dossier-Mission</param>
        public void LancerChargerTreeViewForValidationDevis(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, bool bSupprTreeViewArg)
        {
            //Ouvrir la base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            //Si demandé, supprimer tous les noeuds
            if (bSupprTreeViewArg)
            {
                // Clearing is optional, so a caller passing false keeps existing nodes, and the
                // key lookups then prevent duplicates for any entity already present.
                Libraries.TreeView01 TreeView01Localvar = new Libraries.TreeView01(ArgumentsDAO, ClassesDAO);
                TreeView01Localvar.SupprimerAllNodesOnTreeView(ref strDatasValidDevisArg.trvTreeView);
            }
            //Charger le TreeView
            strDatasValidDevisArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            // The ImageList is set before any node is added, and index 3 is the default image for
            // nodes added without one.
            strDatasValidDevisArg.trvTreeView.ImageIndex = 3;
            // Builds the whole tree; afterwards the current node fields in strDatasValidDevisArg
            // point at the last nodes touched.
            ChargerEntiteValidationDevisForTreeView(ref strDatasValidDevisArg);
            //Ouvrir tous les noeuds
            strDatasValidDevisArg.trvTreeView.ExpandAll();
            //Fermer la base
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Renvoyer vrai si toutes les prestations sont éligibles
        /// </summary>
        /// <param name="strDatasValidDevisArg">Champ type structure strDatasValidDevisArg</param>
        /// <returns>Renvoyer un bouléen vrai si toutes les missions sont éligibles au forfait</returns>
        public bool bSetReadOnlyControlsForGenerPlanFactEnteteDevis(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // Returns true unless the quote has a DevisLMMission row with no billing creation date
            // while the quote itself is flagged ddlFacturationAuForfait = 1. It does not open or
            // close the base itself, unlike LancerChargerTreeViewForValidationDevis.
            string szQrySqlArg;
            bool bToutesEligiblesArg;
            ADODB.Recordset objRecordsetArg = new ADODB.Recordset();

            bToutesEligiblesArg = true;
            // Only strGestionDevisArg.strDdl.vlDdlNoEnreg selects the quote; strDatasValidDevisArg
            // serves only for the connection arguments.
            szQrySqlArg = "Select Dmm01.* From DevisLMMission As Dmm01";
            szQrySqlArg = szQrySqlArg + " Inner Join DevisDateLM As Ddl01 On (Ddl01.ddlNoEnreg = Dmm01.dmmNoEnregDdl) ";
            szQrySqlArg = szQrySqlArg + " Where Dmm01.dmmNoEnregDdl = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false);
            szQrySqlArg = szQrySqlArg + " And Dmm01.dmmDateCreationMissionInFacturation Is NULL";
            // IsNull maps a null forfait flag to 0, so a quote with no flag set never matches and
            // the method returns true.
            szQrySqlArg = szQrySqlArg + " And IsNull(Ddl01.ddlFacturationAuForfait, 0) = 1";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordsetArg, szQrySqlArg, strDatasValidDevisArg.strArg);
            // Any matching row is enough: for a forfait quote with three missions where one lacks
            // a billing date, the count is 1 and the result is false.
            if (objRecordsetArg.RecordCount > 0)
                bToutesEligiblesArg = false;

            // The recordset is closed before returning, whichever value is returned.
            objRecordsetArg.Close();
            //Renvoyer la valeur
            return bToutesEligiblesArg;
        }
    }
}
