/*
 * Turns product-category selection flags into the French title and captions of a product form, and
 * picks one of two view names for assisted time entry. CopyDatasToStruSelProdCatForForm fills a
 * StruSelProdCat from a ClsSelProd01, and SetStruSelFactCatOnACACFOFOCO switches a fixed group of
 * billing flags on in the same structure. RechCategSelectForChoixProduit reads the product flags
 * of that structure and writes a count and at most one category code into a
 * StruTitleWinAndTextLabelForProduits. RechTitleWinAndTextLabelForProduits then reads that code,
 * so it must run after the category search for the single-selection case to give a specific
 * category. Every method works on arguments passed by ref; none keeps state between calls.
 */
namespace BillingDAO.ProduitsCategorie {
    using Microsoft.VisualBasic;
    using BillingDAO;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.ConstantsTypes;
    using System.Windows.Forms;
    using CalneLia.BillingCore.ConstantsTypes;

    public class Produits03
    {
        /// <summary>
        /// Stores the shared ArgumentsDAO and ClassesDAO and builds each helper object from that
        /// same pair, so all helpers of this instance work with the same two objects.
        /// </summary>
        public Produits03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        private ArgumentsDAO ArgumentsDAO{ get; set; }

        private ClassesDAO ClassesDAO{ get; set; }

        private RazStructTables RazStructTables{ get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01{ get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01{ get; set; }

        private DataGridView01 DataGridView01{ get; set; }

        /// <summary>
        /// The result depends only on the flag: true gives "viewSaisieTempsAssistee01" and false
        /// gives "viewSaisieTempsAssistee02"; no other value can be returned.
        /// </summary>
        public string szRenvViewNameForSaisieAssisteeTP(bool bFactActPrevActivationArg)
        {
            if (bFactActPrevActivationArg == true)
            {
                return "viewSaisieTempsAssistee01";
            }
            else
            {
                return "viewSaisieTempsAssistee02";
            }
        }

        /// <summary>
        /// Copies selection flags field by field from the gbSel* members of clsSelProd01Arg into
        /// the matching bSel* fields of strSelProdCatArg. The two booleans choose which groups are
        /// copied; a group whose flag is false keeps whatever the target already held, so with both
        /// false nothing changes. The target is passed by ref so the assignments reach the caller's
        /// variable.
        /// </summary>
        public void CopyDatasToStruSelProdCatForForm(ref StruSelProdCat strSelProdCatArg, ref ClsSelProd01 clsSelProd01Arg, bool bCopyProdArg, bool bCopyFactArg)
        {
            // Product group: 21 flags, the same ones RechCategSelectForChoixProduit counts. A new
            // product flag has to be added in both places, or it is copied but never counted.
            if (bCopyProdArg == true)
            {
                strSelProdCatArg.bSelProdFD = clsSelProd01Arg.gbSelProdFD;
                strSelProdCatArg.bSelProdTP = clsSelProd01Arg.gbSelProdTP;
                strSelProdCatArg.bSelProdBU = clsSelProd01Arg.gbSelProdBU;
                strSelProdCatArg.bSelProdLI = clsSelProd01Arg.gbSelProdLI;
                strSelProdCatArg.bSelProdFM = clsSelProd01Arg.gbSelProdFM;
                strSelProdCatArg.bSelProdKM = clsSelProd01Arg.gbSelProdKM;
                strSelProdCatArg.bSelProdAN = clsSelProd01Arg.gbSelProdAN;
                strSelProdCatArg.bSelProdFOAC = clsSelProd01Arg.gbSelProdFOAC;
                strSelProdCatArg.bSelProdEXFOAC = clsSelProd01Arg.gbSelProdEXFOAC;
                strSelProdCatArg.bSelProdEXTP = clsSelProd01Arg.gbSelProdEXTP;
                strSelProdCatArg.bSelProdFAE = clsSelProd01Arg.gbSelProdFAE;
                strSelProdCatArg.bSelProdPACKNAM = clsSelProd01Arg.gbSelProdPACKNAM;
                strSelProdCatArg.bSelProdQUALITATIFNAM = clsSelProd01Arg.gbSelProdQUALITATIFNAM;
                strSelProdCatArg.bSelProdECRITURENAM = clsSelProd01Arg.gbSelProdECRITURENAM;
                strSelProdCatArg.bSelProdFACTURENAM = clsSelProd01Arg.gbSelProdFACTURENAM;
                strSelProdCatArg.bSelProdSITENAM = clsSelProd01Arg.gbSelProdSITENAM;
                strSelProdCatArg.bSelProdCOEFFQUALITATNAM = clsSelProd01Arg.gbSelProdCOEFFQUALITATNAM;
                strSelProdCatArg.bSelProdMODEVALORISATION = clsSelProd01Arg.gbSelProdMODEVALORISATION;
                strSelProdCatArg.bSelProdT = clsSelProd01Arg.gbSelProdT;
                strSelProdCatArg.bSelProdRC = clsSelProd01Arg.gbSelProdRC;
                strSelProdCatArg.bSelProdRF = clsSelProd01Arg.gbSelProdRF;
            }

            // Billing group: 24 flags. It covers only billing flags; the product-only categories
            // such as PACKNAM or SITENAM have no billing counterpart here.
            if (bCopyFactArg == true)
            {
                strSelProdCatArg.bSelFactFO = clsSelProd01Arg.gbSelFactFO;
                strSelProdCatArg.bSelFactAC = clsSelProd01Arg.gbSelFactAC;
                strSelProdCatArg.bSelFactACFO = clsSelProd01Arg.gbSelFactACFO;
                strSelProdCatArg.bSelFactCO = clsSelProd01Arg.gbSelFactCO;
                strSelProdCatArg.bSelFactRC = clsSelProd01Arg.gbSelFactRC;
                strSelProdCatArg.bSelFactRF = clsSelProd01Arg.gbSelFactRF;
                strSelProdCatArg.bSelFactPR = clsSelProd01Arg.gbSelFactPR;
                strSelProdCatArg.bSelFactRA = clsSelProd01Arg.gbSelFactRA;
                strSelProdCatArg.bSelFactRAFO = clsSelProd01Arg.gbSelFactRAFO;
                strSelProdCatArg.bSelFactACBU = clsSelProd01Arg.gbSelFactACBU;
                strSelProdCatArg.bSelFactACLI = clsSelProd01Arg.gbSelFactACLI;
                strSelProdCatArg.bSelFactRABU = clsSelProd01Arg.gbSelFactRABU;
                strSelProdCatArg.bSelFactRALI = clsSelProd01Arg.gbSelFactRALI;
                strSelProdCatArg.bSelFactFD = clsSelProd01Arg.gbSelFactFD;
                strSelProdCatArg.bSelFactTP = clsSelProd01Arg.gbSelFactTP;
                strSelProdCatArg.bSelFactBU = clsSelProd01Arg.gbSelFactBU;
                strSelProdCatArg.bSelFactLI = clsSelProd01Arg.gbSelFactLI;
                strSelProdCatArg.bSelFactFM = clsSelProd01Arg.gbSelFactFM;
                strSelProdCatArg.bSelFactKM = clsSelProd01Arg.gbSelFactKM;
                strSelProdCatArg.bSelFactAN = clsSelProd01Arg.gbSelFactAN;
                strSelProdCatArg.bSelFactFOAC = clsSelProd01Arg.gbSelFactFOAC;
                strSelProdCatArg.bSelFactFAE = clsSelProd01Arg.gbSelFactFAE;
                strSelProdCatArg.bSelFactEXFOAC = clsSelProd01Arg.gbSelFactEXFOAC;
                strSelProdCatArg.bSelFactEXTP = clsSelProd01Arg.gbSelFactEXTP;
            }
        }

        /// <summary>
        /// Only switches flags on, never off: AC, ACFO, FO, ACBU and ACLI always become true, and
        /// CO becomes true only when bWithCatCOArg is true. With bWithCatCOArg false, a bSelFactCO
        /// that was already true stays true, and every other flag keeps its value.
        /// </summary>
        public void SetStruSelFactCatOnACACFOFOCO(ref StruSelProdCat strSelProdCatArg, bool bWithCatCOArg)
        {
            strSelProdCatArg.bSelFactAC = true;
            strSelProdCatArg.bSelFactACFO = true;
            strSelProdCatArg.bSelFactFO = true;
            strSelProdCatArg.bSelFactACBU = true;
            strSelProdCatArg.bSelFactACLI = true;
            if (bWithCatCOArg == true)
            {
                strSelProdCatArg.bSelFactCO = true;
            }
        }

        /// <summary>
        /// Counts the product-category flags that are set and keeps the code of the last one found,
        /// in the order of the checks below. Example: with only bSelProdTP true, lNbreProdSelect is
        /// 1 and szCodeCategorieProduit is "TP"; with FD and TP both true, the code is first "FD",
        /// then overwritten with "TP", and the count of 2 makes the final test clear it to "".
        /// </summary>
        public void RechCategSelectForChoixProduit(ref StruTitleWinAndTextLabelForProduits strTitleWinAndTextLabelForProduitsArg, ref StruSelProdCat strSelProdCatArg)
        {
            // The count is restarted for each call; without this, a count left from an earlier
            // call would add up and the single-selection test below would fail. The code field is
            // not reset here, but the final test covers the zero case.
            strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = 0;

            // Every block below repeats this pattern: add one to the count and overwrite the code.
            // Only the result for exactly one selection matters, since several selections end with
            // an empty code.
            if (strSelProdCatArg.bSelProdFD == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "FD";
            }

            if (strSelProdCatArg.bSelProdTP == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "TP";
            }

            if (strSelProdCatArg.bSelProdBU == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "BU";
            }

            if (strSelProdCatArg.bSelProdLI == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "LI";
            }

            if (strSelProdCatArg.bSelProdFM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "FM";
            }

            if (strSelProdCatArg.bSelProdKM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "KM";
            }

            if (strSelProdCatArg.bSelProdAN == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "AN";
            }

            if (strSelProdCatArg.bSelProdFOAC == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "FOAC";
            }

            if (strSelProdCatArg.bSelProdEXFOAC == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "EXFOAC";
            }

            if (strSelProdCatArg.bSelProdEXTP == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "EXTP";
            }

            if (strSelProdCatArg.bSelProdFAE == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "FAE";
            }

            if (strSelProdCatArg.bSelProdPACKNAM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "PACKNAM";
            }

            if (strSelProdCatArg.bSelProdQUALITATIFNAM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "QUALITATIFNAM";
            }

            if (strSelProdCatArg.bSelProdECRITURENAM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "ECRITURENAM";
            }

            if (strSelProdCatArg.bSelProdFACTURENAM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "FACTURENAM";
            }

            if (strSelProdCatArg.bSelProdSITENAM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "SITENAM";
            }

            if (strSelProdCatArg.bSelProdCOEFFQUALITATNAM == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "COEFFQUALITATNAM";
            }

            if (strSelProdCatArg.bSelProdMODEVALORISATION == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "MODEVALORISATION";
            }

            if (strSelProdCatArg.bSelProdT == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "T";
            }

            if (strSelProdCatArg.bSelProdRC == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "RC";
            }

            if (strSelProdCatArg.bSelProdRF == true)
            {
                strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect = strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect + 1;
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "RF";
            }

            // Keeps the code only when exactly one category is selected. Zero or several give an
            // empty code, which RechTitleWinAndTextLabelForProduits maps to the generic "produit"
            // category.
            if (strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect > 1 || strTitleWinAndTextLabelForProduitsArg.lNbreProdSelect == 0)
            {
                strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit = "";
            }

            return;
        }

        /// <summary>
        /// Builds the window title, the code and label captions and the selection label from
        /// szCodeCategorieProduit and enumTypeFormProduitFrm, choosing French articles from gender
        /// and first-letter flags. Example: code "RC" in Choix mode gives the name "remise
        /// commerciale", feminine and not vowel-initial, so the title is the prefix plus "Choix
        /// d'une remise commerciale", the captions are "Code remise commerciale" and "Libellé
        /// remise commerciale", and the selection label is "Sélection de la remise commerciale".
        /// </summary>
        public void RechTitleWinAndTextLabelForProduits(ref StruTitleWinAndTextLabelForProduits strTitleWinAndTextLabelForProduitsArg)
        {
            // The flags are reset on each call so values from an earlier category do not carry
            // over. bRensLibellesForCodeAndLibelle stays true for every listed code and is set
            // false only by the default branch.
            strTitleWinAndTextLabelForProduitsArg.bRensLibellesForCodeAndLibelle = true;
            strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin = false;
            strTitleWinAndTextLabelForProduitsArg.bFirstCaractereIsVoyelle = false;

            // "MODEREGLTNAM" and "PUISS_FISCALE_VEHIC" are never produced by
            // RechCategSelectForChoixProduit, so those cases apply only when the caller sets the
            // code some other way.
            switch (strTitleWinAndTextLabelForProduitsArg.szCodeCategorieProduit)
            {
                case "RF":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "remise financière";
                    strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin = true;
                    break;
                case "RC":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "remise commerciale";
                    strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin = true;
                    break;
                case "T":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "qualification";
                    strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin = true;
                    break;
                case "TP":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "activité";
                    strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin = true;
                    strTitleWinAndTextLabelForProduitsArg.bFirstCaractereIsVoyelle = true;
                    break;
                case "FD":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "frais et débours";
                    break;
                case "MODEREGLTNAM":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "mode de règlement";
                    break;
                case "PUISS_FISCALE_VEHIC":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "puissance fiscale";
                    strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin = true;
                    break;
                case "SITENAM":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "site géographique";
                    break;
                case "MODEVALORISATION":
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "mode de valorisation";
                    break;
                // Any code not listed, including the empty code left for zero or several
                // selections and the codes BU, LI or FM, falls back to the masculine name
                // "produit".
                default:
                    strTitleWinAndTextLabelForProduitsArg.bRensLibellesForCodeAndLibelle = false;
                    strTitleWinAndTextLabelForProduitsArg.szNameCategorie = "produit";
                    break;
            }

            // The title begins with a fixed application name followed by " - "; the mode word, the
            // article and the category name are appended below.
            strTitleWinAndTextLabelForProduitsArg.szTitleForm = "Sage Gestion Cabinet Experts" + Strings.Space(1) + "-" + Strings.Space(1);
            strTitleWinAndTextLabelForProduitsArg.szTextForCodeProduit = "Code " + strTitleWinAndTextLabelForProduitsArg.szNameCategorie;
            strTitleWinAndTextLabelForProduitsArg.szTextForLibelleProduit = "Libellé " + strTitleWinAndTextLabelForProduitsArg.szNameCategorie;

            // Only Ajout and Choix add a word. Any other value leaves the prefix followed directly
            // by the article, for example the prefix plus "d'un produit".
            switch (strTitleWinAndTextLabelForProduitsArg.enumTypeFormProduitFrm)
            {
                case EnumTypeFormProduit.Ajout:
                    strTitleWinAndTextLabelForProduitsArg.szTitleForm = strTitleWinAndTextLabelForProduitsArg.szTitleForm + "Création ";
                    break;
                case EnumTypeFormProduit.Choix:
                    strTitleWinAndTextLabelForProduitsArg.szTitleForm = strTitleWinAndTextLabelForProduitsArg.szTitleForm + "Choix ";
                    break;
            }

            string szTextForLblSelectionDuProduitLocal = "Sélection ";

            // The title article depends only on gender: "d'une" or "d'un", whatever the first
            // letter of the name.
            if (strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin == true)
            {
                strTitleWinAndTextLabelForProduitsArg.szTitleForm = strTitleWinAndTextLabelForProduitsArg.szTitleForm + "d'une ";
            }
            else
            {
                strTitleWinAndTextLabelForProduitsArg.szTitleForm = strTitleWinAndTextLabelForProduitsArg.szTitleForm + "d'un ";
            }

            // The label article is "de l'" for a name marked vowel-initial in either gender,
            // otherwise "de la" for feminine and "du" for masculine. Only the "TP" case sets the
            // vowel flag.
            if (strTitleWinAndTextLabelForProduitsArg.bCategorieFeminin == true)
            {
                if (strTitleWinAndTextLabelForProduitsArg.bFirstCaractereIsVoyelle == true)
                {
                    szTextForLblSelectionDuProduitLocal = szTextForLblSelectionDuProduitLocal + "de l'";
                }
                else
                {
                    szTextForLblSelectionDuProduitLocal = szTextForLblSelectionDuProduitLocal + "de la";
                }
            }
            else
            {
                if (strTitleWinAndTextLabelForProduitsArg.bFirstCaractereIsVoyelle == true)
                {
                    szTextForLblSelectionDuProduitLocal = szTextForLblSelectionDuProduitLocal + "de l'";
                }
                else
                {
                    szTextForLblSelectionDuProduitLocal = szTextForLblSelectionDuProduitLocal + "du";
                }
            }

            // The name is appended to the title with no added space because both title articles
            // already end in one. The label articles have no trailing space, so Space(1) is
            // inserted before the name.
            strTitleWinAndTextLabelForProduitsArg.szTitleForm = strTitleWinAndTextLabelForProduitsArg.szTitleForm + (strTitleWinAndTextLabelForProduitsArg.szNameCategorie);
            szTextForLblSelectionDuProduitLocal = szTextForLblSelectionDuProduitLocal + Strings.Space(1) + strTitleWinAndTextLabelForProduitsArg.szNameCategorie;
            strTitleWinAndTextLabelForProduitsArg.szTextForLblSelectionDuProduit = szTextForLblSelectionDuProduitLocal;

            return;
        }
    } // class Produits03
} // namespace
