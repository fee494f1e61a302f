/*
 * Builds the SQL text for a category picker over the CategorieFamille table, driven by the public
 * fields a caller sets on the instance. szQryCtrlCategorie is the entry point: it switches on
 * gEnumChoixCategorieFamilleVpdFrm to one private builder. Each builder starts from the shared
 * SELECT of szQryDebForCategorieFamille, adds its own WHERE filter, then the optional
 * code-or-label LIKE filter, and ends with the ORDER BY. The label column choice, the rule flags,
 * the rights flag in gStrFiltrePrcp01 and the selection list in gStrSelProdCat are read while the
 * string is built, so they must be set before the call. RazElementsForResultat puts every public
 * field back to defaults, and with those defaults szQryCtrlCategorie returns an empty string.
 */
using Microsoft.VisualBasic;

namespace BillingDAO.ProduitsCategorie {
#region	Class	clsChoixCategorie03
		/***************************************************************************
		 * CLASSE ChoixCategorie03
		 * **********************************************************************/
    public class clsChoixCategorie03 {

        #region Propriétés - Methodes Get/Set
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO supplies the SQL helpers (Library, CopyLibrary) and the IN-list builders of
        /// ElementsFacturation01 that the query methods call.
        /// </summary>
        Libraries.ClassesDAO ClassesDAO { get; set; }

        LibrariesBdd.RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Read by szQryWhCategorieDroitGenerationExpert: its
        /// strFlagsDroitsAppli.bDroitsGenerationExpertFrm decides whether a condition on
        /// cafDroitGenerationExpert is added.
        /// </summary>
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        /// <summary>
        /// Selection list passed by ref to ElementsFacturation01 to build the IN list of the
        /// WithStruSelProdCat and WithStruSelFactCat choices; both choices read this same
        /// structure.
        /// </summary>
        public CalneLia.BillingCore.ConstantsTypes.StruSelProdCat gStrSelProdCat;

        /// <summary>
        /// When true, the query is prefixed by a UNION row with NULL number and code and
        /// "&lt;Aucun&gt;" as label, so the list offers an empty choice.
        /// </summary>
        public bool gbWithCategorieNullVpdFrm = false;
        /// <summary>
        /// Chooses the column returned by szRenvFieldLibelleDeBase.
        /// </summary>
        public bool gbLibelleDeBaseVpdFrm = false;
        /// <summary>
        /// Left false, these flags make the production and invoice-line queries add conditions
        /// comparing the listed columns with false; set true, those conditions are not added.
        /// </summary>
        public bool gbFactActPrevActivationVpdFrm = false; // True: Applique les regles cafCategorieEXFOAC, cafCategorieEXTP
        public bool gbReglesACRABULIActivationVpdFrm = false; //True: Applique les regles cafCategorieACBU, cafCategorieACLI, cafCategorieRABU, cafCategorieRALI
        public bool gbCategorieObligatoireVpdFrm = false;

        public string gszCodeCategorieVpdFrm = null;


        /// <summary>
        /// Text typed by the user; when szNullVide turns it into "", no LIKE filter is added,
        /// otherwise it is matched anywhere inside the column chosen by
        /// gEnumCodeCategorieFamilleSaisieVpdFrm.
        /// </summary>
        public string gszCodeOrLibelleCategorieSaisiVpdFrm = null;
        /// <summary>
        /// Selects the builder run by szQryCtrlCategorie.
        /// </summary>
        public ConstantsTypes.EnumChoixCategorieFamille gEnumChoixCategorieFamilleVpdFrm;
        public ConstantsTypes.EnumOrderByChoixCategorieFamille gEnumOrderByChoixCategorieFamilleVpdFrm;
        /// <summary>
        /// Libelle matches the typed text against the label column, CodeLibelle against
        /// cafCodeCategorie.
        /// </summary>
        public ConstantsTypes.EnumCodeCategorieFamilleSaisie gEnumCodeCategorieFamilleSaisieVpdFrm;

        #endregion

        /// <summary>
        /// Only stores the DAO objects and allocates the two structures; their default values are
        /// applied by RazElementsForResultat.
        /// </summary>
        public clsChoixCategorie03(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO) : base() {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();

            gStrFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            gStrSelProdCat = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
        }


        /// <summary>
        /// Permet de redonner les valeurs pas defaut aux strustures et objets
        /// utilisées dans la frmchoixCategorie01.
        /// </summary>
        /// <remarks></remarks>
        public void RazElementsForResultat() {
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 clsAppliFiltrePrcp01;

            // A new AppliFiltrePrcp01 is built on each call from
            // ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR and is used only to refill the two
            // structures.
            clsAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);


            // Both structures are initialized first and then refilled by AppliFiltrePrcp01 through
            // ref, so the refill starts from freshly initialized values.
            gStrSelProdCat.Initialize();
            gStrFiltrePrcp01.Initialize();

            clsAppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref gStrFiltrePrcp01);
            clsAppliFiltrePrcp01.SetValuesToStruSelProdCat(ref gStrSelProdCat, false);
            
            gbWithCategorieNullVpdFrm = false;
            gbLibelleDeBaseVpdFrm = false;
            gbFactActPrevActivationVpdFrm = false;
            gbReglesACRABULIActivationVpdFrm = false;
            gbCategorieObligatoireVpdFrm = false;


            gszCodeOrLibelleCategorieSaisiVpdFrm = null;
            gszCodeCategorieVpdFrm = null;
            // Autre makes szQryCtrlCategorie return "" and drops the ORDER BY until a caller sets
            // new values.
            gEnumChoixCategorieFamilleVpdFrm = ConstantsTypes.EnumChoixCategorieFamille.Autre;
            gEnumOrderByChoixCategorieFamilleVpdFrm = ConstantsTypes.EnumOrderByChoixCategorieFamille.Autre;
            gEnumCodeCategorieFamilleSaisieVpdFrm = ConstantsTypes.EnumCodeCategorieFamilleSaisie.NonDefini;
        }


        #region Les fonctions outils

        /// <summary>
        /// Returns the label column name used by the SELECT list, the label LIKE filter and the
        /// WithLibelle ORDER BY, so all three stay on the same column for a given
        /// gbLibelleDeBaseVpdFrm.
        /// </summary>
        public string szRenvFieldLibelleDeBase() {


            if (gbLibelleDeBaseVpdFrm)
                return "cafLibelleCategorie";
            else
                return "cafLibelleLettreMission";

        }

        /// <summary>
        /// Permet de renvoyer le critère Where sur le code ou le libellé
        /// de catégorie saisi.
        /// </summary>
        /// <remarks></remarks>
        string szRenvQryWhereWithLibelle(bool bAddAndArg) {

            // Example: text "ABC" with Libelle, gbLibelleDeBaseVpdFrm false and bAddAndArg true
            // gives " And Caf01.cafLibelleLettreMission like '%X%' ", X being ABC as formatted by
            // szFormateChaineSQL; empty text gives "" whatever bAddAndArg is, so callers can
            // append the result unconditionally.
            string szResultat = "";

            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeOrLibelleCategorieSaisiVpdFrm) != "") {
                // bAddAndArg is true when a WHERE clause already precedes this condition; the only
                // caller passing false is szQryCtrlCategorieWithProduits, which writes Where
                // itself.
                if (bAddAndArg)
                    szResultat += " And";

                szResultat += " Caf01.";

                switch (gEnumCodeCategorieFamilleSaisieVpdFrm) {
                    case ConstantsTypes.EnumCodeCategorieFamilleSaisie.Libelle:
                        szResultat += szRenvFieldLibelleDeBase();
                        break;
                    case ConstantsTypes.EnumCodeCategorieFamilleSaisie.CodeLibelle:
                        szResultat += "cafCodeCategorie";
                        break;
                    case ConstantsTypes.EnumCodeCategorieFamilleSaisie.NonDefini:
                        break;
                }

                // The % on both sides makes this a contains match rather than a prefix match.
                szResultat = szResultat + " like '%" + ClassesDAO.Library.szFormateChaineSQL(gszCodeOrLibelleCategorieSaisiVpdFrm, false) + "%' ";
            }

            return szResultat;

        }

        /// <summary>
        /// Returns "" when the rules are active; otherwise it chains four conditions comparing
        /// cafCategorieACBU, ACLI, RABU and RALI with false, each call receiving the criteria built
        /// so far, and only then prefixes " And", so an empty result never leaves a dangling And.
        /// </summary>
        string szQryWhCategorieReglesACRABULI(bool bAddAndArg) {

            string szCriteres = "";

            if (!(gbReglesACRABULIActivationVpdFrm)) {
                szCriteres = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szCriteres, "Caf01", "cafCategorieACBU", false, "=", false, true);
                szCriteres = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szCriteres, "Caf01", "cafCategorieACLI", false, "=", false, true);
                szCriteres = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szCriteres, "Caf01", "cafCategorieRABU", false, "=", false, true);
                szCriteres = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szCriteres, "Caf01", "cafCategorieRALI", false, "=", false, true);

                if (bAddAndArg)
                    szCriteres = " And" + szCriteres;
            }

            return szCriteres;
        }

        /// <summary>
        /// Same pattern as szQryWhCategorieReglesACRABULI, for cafCategorieEXFOAC and
        /// cafCategorieEXTP, driven by gbFactActPrevActivationVpdFrm.
        /// </summary>
        string szQryWhCategorieReglesFactActPrev(bool bAddAndArg) {

            string szCriteres = "";

            if (!(gbFactActPrevActivationVpdFrm)) {
                szCriteres = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szCriteres, "Caf01", "cafCategorieEXFOAC", false, "=", false, true);
                szCriteres = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szCriteres, "Caf01", "cafCategorieEXTP", false, "=", false, true);

                if (bAddAndArg)
                    szCriteres = " And" + szCriteres;
            }

            return szCriteres;
        }

        /// <summary>
        /// Same pattern, but driven by the generation-expert right held in gStrFiltrePrcp01 rather
        /// than by a flag of this class: without that right, a condition comparing
        /// cafDroitGenerationExpert with false is added.
        /// </summary>
        string szQryWhCategorieDroitGenerationExpert(bool bAddAndArg) {

            string szCriteres = "";

            if (!(gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm)) {
                szCriteres = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szCriteres, "Caf01", "cafDroitGenerationExpert", false, "=", false, true);

                if (bAddAndArg)
                    szCriteres = " And" + szCriteres;
            }

            return szCriteres;
        }

        /// <summary>
        /// Permet de renvoyer la chaine ORDER BY en fonction de
        /// la valeur EnumOrderByChoixCategorieFamille.
        /// Il n'y aura pas de ORDER BY si gEnumOrderByChoixCategorieFamilleVpdFrm = Autre
        /// de type enum.
        /// </summary>
        /// <remarks></remarks>
        private string szQryOrderByForCategorieFamille() {

            string szResultat = "";

            // The column names carry no Caf01 alias so they name output columns, which is what an
            // ORDER BY after the <Aucun> UNION has to refer to; any value without a case also
            // yields "".
            switch (gEnumOrderByChoixCategorieFamilleVpdFrm) {

                case BillingDAO.ConstantsTypes.EnumOrderByChoixCategorieFamille.WithCode:
                    szResultat = " ORDER BY cafCodeCategorie";
                    break;
                case BillingDAO.ConstantsTypes.EnumOrderByChoixCategorieFamille.WithLibelle:
                    szResultat = " ORDER BY " + szRenvFieldLibelleDeBase();
                    break;
                case BillingDAO.ConstantsTypes.EnumOrderByChoixCategorieFamille.Autre:
                    szResultat = "";
                    break;

            }

            return szResultat;

        }

        /// <summary>
        /// Construction de la requete de sélection en debut de requete
        /// </summary>
        /// <remarks></remarks>
        private string szQryDebForCategorieFamille() {
            string szResultat = "";

            // The null row lists the same four columns in the same order as the main SELECT, as a
            // UNION needs, hence the label alias taken from szRenvFieldLibelleDeBase and the
            // cafNomCodeCategorie001 alias.
            if (gbWithCategorieNullVpdFrm) {
                szResultat = "Select NULL As cafNoEnreg, ";
                szResultat += "NULL As cafCodeCategorie, ";
                szResultat += ClassesDAO.Library.szRenvChaineSQL("<Aucun>", false);
                szResultat = szResultat + " As " + szRenvFieldLibelleDeBase() + "," + Strings.Space(1);
                szResultat += ClassesDAO.Library.szRenvChaineSQL("<Aucun>", false);
                szResultat = szResultat + " As cafNomCodeCategorie001" + Strings.Space(1);
                szResultat += "UNION ";
            }

            szResultat += "SELECT Caf01.cafNoEnreg, Caf01.cafCodeCategorie, ";
            szResultat = szResultat + "Caf01." + szRenvFieldLibelleDeBase();

            // Builds the display column: label "Audit" with code "AU" gives "Audit (AU)"; IsNull
            // turns a NULL label into '', giving " (AU)" so the code still shows.
            szResultat = szResultat + ", IsNull(Caf01." + szRenvFieldLibelleDeBase();

            szResultat += ", '')+' ('+Caf01.cafCodeCategorie+')'";

            szResultat = szResultat + " As cafNomCodeCategorie001" + Strings.Space(1);

            // The trailing space lets builders append "Where" with no leading space, as the
            // fixed-list and flag queries do.
            szResultat += "FROM CategorieFamille As Caf01 ";


            return szResultat;

        }


        /// <summary>
        /// Construction de la requete de controle sur l'ensemble des categories,
        /// filtrée sur le code ou le libellé saisi.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private string szQryCtrlCategorieWithProduits() {


            string szResultat = "";
            // Called with false because Where is written here, and only when the text filter is
            // non-empty; with no text the query lists the whole CategorieFamille table.
            string szCriteres = szRenvQryWhereWithLibelle(false);

            szResultat = szQryDebForCategorieFamille();


            if (ClassesDAO.CopyLibrary.szNullVide(szCriteres) != "") {
                szResultat = szResultat + Strings.Space(1) + "Where" + Strings.Space(1) + szCriteres;
            }
            szResultat += szQryOrderByForCategorieFamille();

            return szResultat;

        }

        private string szQryCtrlCategorieWithStruSelFactCat() {

            string szResultat = "";
            string szCriteres = "";


            // The IN list comes from szQryWhereInLstSelFactCat over gStrSelProdCat and is placed
            // right after "In ", so it has to bring its own parentheses.
            szCriteres = ClassesDAO.ElementsFacturation01.szQryWhereInLstSelFactCat(ref gStrSelProdCat, true);

            szResultat = szQryDebForCategorieFamille();
            szResultat += " Where Caf01.cafCodeCategorie In " + szCriteres;
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();

            return szResultat;

        }


        private string szQryCtrlCategorieWithStruSelProdCat() {

            string szResultat = "";
            string szCriteres = "";

            // Same as the StruSelFactCat query, with the list taken from
            // szQryWhereInLstSelProdCat.
            szCriteres = ClassesDAO.ElementsFacturation01.szQryWhereInLstSelProdCat(ref gStrSelProdCat, true);


            szResultat = szQryDebForCategorieFamille();
            szResultat += " Where Caf01.cafCodeCategorie In " + szCriteres;
            szResultat += szRenvQryWhereWithLibelle(true);


            szResultat += szQryOrderByForCategorieFamille();

            return szResultat;

        }


        private string szQryCtrlCategorieFAEAN() {

            string szResultat = "";


            szResultat = szQryDebForCategorieFamille();
            // Fixed list of the codes FAE and AN; only the text filter is added, none of the rule
            // or rights filters.
            szResultat += "Where Caf01.cafCodeCategorie In (";
            szResultat += ClassesDAO.Library.szRenvChaineSQL("FAE", true);
            szResultat += ClassesDAO.Library.szRenvChaineSQL("AN", false);
            szResultat += ")";
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();

            return szResultat;

        }

        /// <summary>
        /// Cette requête de controle permet de ne renvoyer que les TP & FD pour leur
        /// permettre de saisir la CodeCategorie d'une prestation SAGE
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private string szQryCtrlCategorieForTPFD() {

            string szResultat = "";


            szResultat = szQryDebForCategorieFamille();
            // Fixed list of the codes TP and FD; like the FAE/AN query, only the text filter is
            // added.
            szResultat += "Where Caf01.cafCodeCategorie In (";
            szResultat += ClassesDAO.Library.szRenvChaineSQL("TP", true);
            szResultat += ClassesDAO.Library.szRenvChaineSQL("FD", false);
            szResultat += ")";
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();

            return szResultat;

        }

        /// <summary>
        /// Cette requête de controle permet de ne renvoyer que les forfaits acompte
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private string szQryCtrlCategorieForfaitAcompte() {

            string szResultat = "";

            szResultat = szQryDebForCategorieFamille();
            // IsNull(..., 0) = 1 treats a NULL flag as not set, so only rows whose flag is 1 are
            // listed; no rule or rights filter applies here.
            szResultat += "Where IsNull(Caf01.cafCategorieForfaitAcompte, 0) = 1";
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();

            return szResultat;

        }


        /// <summary>
        /// Permet de renvoyer la requete de controle pour les
        /// categories de production
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private string szQryCtrlCategorieForProduction() {

            string szResultat = "";


            szResultat = szQryDebForCategorieFamille();
            // The flag test opens the WHERE; the rule filters, the rights filter and the text
            // filter then each add their own And only when they produce a condition.
            szResultat += "Where IsNull(Caf01.cafCategorieProduction, 0) = 1";
            szResultat += szQryWhCategorieReglesACRABULI(true);
            szResultat += szQryWhCategorieReglesFactActPrev(true);
            szResultat += szQryWhCategorieDroitGenerationExpert(true);
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();


            return szResultat;

        }

        private string szQryCtrlCategorieForLigneFactureAutomatique() {

            string szResultat = "";


            szResultat = szQryDebForCategorieFamille();
            // Same filter chain as szQryCtrlCategorieForProduction; only the flag column differs.
            szResultat += "Where IsNull(Caf01.cafCategorieFactureAutomatique, 0) = 1";
            szResultat += szQryWhCategorieReglesACRABULI(true);
            szResultat += szQryWhCategorieReglesFactActPrev(true);
            szResultat += szQryWhCategorieDroitGenerationExpert(true);
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();


            return szResultat;

        }



        private string szQryCtrlCategorieForLigneFactureManuelle() {

            string szResultat = "";

            szResultat = szQryDebForCategorieFamille();
            // Same chain again, on cafCategorieFactureManuelle.
            szResultat += "Where IsNull(Caf01.cafCategorieFactureManuelle, 0) = 1";
            szResultat += szQryWhCategorieReglesACRABULI(true);
            szResultat += szQryWhCategorieReglesFactActPrev(true);
            szResultat += szQryWhCategorieDroitGenerationExpert(true);
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();


            return szResultat;

        }



        private string szQryCtrlCategorieForLigneFacturePHF() {

            string szResultat = "";


            szResultat = szQryDebForCategorieFamille();
            // Same chain, on cafCategoriePHF.
            szResultat += "Where IsNull(Caf01.cafCategoriePHF, 0) = 1";
            szResultat += szQryWhCategorieReglesACRABULI(true);
            szResultat += szQryWhCategorieReglesFactActPrev(true);
            szResultat += szQryWhCategorieDroitGenerationExpert(true);
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();


            return szResultat;

        }


        private string szQryCtrlCategorieForLigneFactureFactureAcompte() {

            string szResultat = "";

            szResultat = szQryDebForCategorieFamille();
            // Same chain, on cafCategorieFactureAcompte.
            szResultat += "Where IsNull(Caf01.cafCategorieFactureAcompte, 0) = 1";
            szResultat += szQryWhCategorieReglesACRABULI(true);
            szResultat += szQryWhCategorieReglesFactActPrev(true);
            szResultat += szQryWhCategorieDroitGenerationExpert(true);
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();

            return szResultat;

        }


        private string szQryCtrlCategorieForRegleMission() {

            string szResultat = "";


            szResultat = szQryDebForCategorieFamille();
            // Same chain, on cafCategorieRegleMission.
            szResultat += "Where IsNull(Caf01.cafCategorieRegleMission, 0) = 1";
            szResultat += szQryWhCategorieReglesACRABULI(true);
            szResultat += szQryWhCategorieReglesFactActPrev(true);
            szResultat += szQryWhCategorieDroitGenerationExpert(true);
            szResultat += szRenvQryWhereWithLibelle(true);

            szResultat += szQryOrderByForCategorieFamille();


            return szResultat;

        }


        /// <summary>
        /// Analyse le gEnumChoixCategorieFamilleVpdFrm en cours pour
        /// renvoyer la valeur voulue.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string szQryCtrlCategorie() {

            string szResultat = "";


            // Autre, or any value without a case, leaves szResultat at "", so callers get an empty
            // string rather than SQL when no choice has been made.
            switch (gEnumChoixCategorieFamilleVpdFrm) {
                case ConstantsTypes.EnumChoixCategorieFamille.WithStruSelProdCat:
                    szResultat = szQryCtrlCategorieWithStruSelProdCat();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.WithStruSelFactCat:
                    szResultat = szQryCtrlCategorieWithStruSelFactCat();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.WithProduits:
                    szResultat = szQryCtrlCategorieWithProduits();
                    break;

                case ConstantsTypes.EnumChoixCategorieFamille.ForTPFD:
                    szResultat = szQryCtrlCategorieForTPFD();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.ForRegleMission:
                    szResultat = szQryCtrlCategorieForRegleMission();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.ForProduction:
                    szResultat = szQryCtrlCategorieForProduction();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.ForfaitAcompte:
                    szResultat = szQryCtrlCategorieForfaitAcompte();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.FAEAN:
                    szResultat = szQryCtrlCategorieFAEAN();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.ForLigneFactureAutomatique:
                    szResultat = szQryCtrlCategorieForLigneFactureAutomatique();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.ForLigneFactureManuelle:
                    szResultat = szQryCtrlCategorieForLigneFactureManuelle();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.ForLigneFacturePHF:
                    szResultat = szQryCtrlCategorieForLigneFacturePHF();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.ForLigneFactureFactureAcompte:
                    szResultat = szQryCtrlCategorieForLigneFactureFactureAcompte();
                    break;
                case ConstantsTypes.EnumChoixCategorieFamille.Autre:
                    szResultat = "";
                    break;
            }



            return szResultat;

        }

        #endregion

    }
#endregion
}
