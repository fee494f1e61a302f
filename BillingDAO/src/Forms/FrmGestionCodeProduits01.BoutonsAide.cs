/*
 * Explains the product-code screen's options through help buttons and drives its menus and reload
 * buttons. Most help handlers build a French text, sometimes putting in the current caption of a
 * control or a phrase for the selected product's category code. They pass that text to
 * ClassesDAO.Library.AppelFenetreAideContextuelle. Menu actions run only when
 * bCanLeaveCurrentDataOnTreeViewFrm allows leaving the current data. Reload handlers create a new
 * StruGestProdLoadForm, call Initialize, copy form data and then the selected product's data into
 * it, and pass it by ref to a loader. The distance section reads one dossier's kilometre value
 * from SQL Server into a text box.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        #region Fonctions diverses

        #region cmdAideChkPteTypeLiasseFiscale_Click

        /// <summary>
        /// The text is fixed and reads no form state. The \r\n\r\n after the title leaves a blank
        /// line before the explanation.
        /// </summary>
        private void cmdAideChkPteTypeLiasseFiscale_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Type «Liasse fiscale»\r\n\r\n";
            vszMessage = vszMessage + "Cette donnée est utilisée pour l'édition des devis de la nouvelle lettre de mission. ";
            vszMessage = vszMessage + "Dans le tableau «" + "Répartition des travaux" + "», le type «Liasse fiscale» ";
            vszMessage = vszMessage + "sert à cocher la case «" + "Réalisation de la liasse fiscale" + "».";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }

        #endregion

        #region cmdAideChkPtePrestationAjoutableDansPrestationsMissionDevis_Click

        /// <summary>
        /// Fixed help for the option that lets a prestation or remise be chosen when a line is
        /// added to a quote's or quote template's prestation table. Each fragment ends with a space
        /// so the joined sentences stay apart.
        /// </summary>
        private void cmdAideChkPtePrestationAjoutableDansPrestationsMissionDevis_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Si la case est cochée, la prestation (ou la remise) pourra être sélectionnée ";
            vszMessage = vszMessage + "par l'utilisateur dans le tableau de saisie des prestations du devis ";
            vszMessage = vszMessage + "ou modèle de devis, lors de l'ajout d'une prestation.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion

        #region cmdAideGrpPteNoEnregPrdTypeEcritureNam_Click

        /// <summary>
        /// Fixed help for the 'Salaires' entry type. The text describes the quantity as the number
        /// of pay slips (BU) times the number of entry lines of the 'Ecritures - lettre de mission'
        /// prestation typed 'Salaires'. For example, 12 slips and 3 lines give 36, priced at that
        /// prestation's rates. The \r\n pairs split the text into paragraphs.
        /// </summary>
        private void cmdAideGrpPteNoEnregPrdTypeEcritureNam_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Si le type d'écriture est 'Salaires', alors le produit sera valorisé en multipliant le ";
            vszMessage = vszMessage + "nombre de bulletins de salaire (donnée BU) par le nombre de lignes d'écritures de la ";
            vszMessage = vszMessage + "prestation 'Ecritures - lettre de mission' typée 'Salaires'. \r\n";
            vszMessage = vszMessage + "La multiplication se fait entre produits appartenant soit au dimensionnement ";
            vszMessage = vszMessage + "du travail, soit à des prestations d'une mission.\r\n";
            vszMessage = vszMessage + "Les prix utilisés par la valorisation seront ceux de la ";
            vszMessage = vszMessage + "prestation 'Ecritures - lettre de mission' typée 'Salaires'. Les prix de vente ";
            vszMessage = vszMessage + " et de revient totaux seront affectés à cette dernière. ";
            vszMessage = vszMessage + "Ces prix correspondent aux frais engagés pour la saisie de ces écritures comptables.";
            vszMessage = vszMessage + "\r\n\r\n";
            vszMessage = vszMessage + "Il est également possible d'appliquer une valorisation spécifique aux données BU, ";
            vszMessage = vszMessage + "afin de facturer au client les dépenses liées à l'émission ";
            vszMessage = vszMessage + "des bulletins de salaires.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion

        #region cmdAideChkPteAffectationToAllModelesDevis_Click

        /// <summary>
        /// Fixed help for the 'assign to all quote templates' check box. The text says its value
        /// takes priority over the per-template table, so a newly added template needs no ticking
        /// there.
        /// </summary>
        private void cmdAideChkPteAffectationToAllModelesDevis_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Si la case est cochée, la prestation (ou la remise) pourra être affectée à tous les devis et modèles ";
            vszMessage = vszMessage + "de devis. La valeur de cette donnée est prioritaire sur le tableau ci-dessous.";
            vszMessage = vszMessage + "\r\n\r\n";
            vszMessage = vszMessage + "Si la case est cochée, il ne sera pas nécessaire de cocher la case ";
            vszMessage = vszMessage + "du nouveau modèle de devis ";
            vszMessage = vszMessage + "dans le tableau ci-dessous après ajout d'un modèle de devis.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion

        #region cmdAideGrpDestinationPrestationDevis_Click

        /// <summary>
        /// Unlike the fixed texts, the title and both bullet labels are read from
        /// grpDestinationPrestationDevis and the two check boxes when the button is clicked.
        /// Renaming those captions therefore changes the help without changing this method.
        /// </summary>
        private void cmdAideGrpDestinationPrestationDevis_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            // Assigns rather than appends, so the empty start value is replaced by the group box
            // caption and a blank line.
            vszMessage = grpDestinationPrestationDevis.Text + "\r\n\r\n";
            vszMessage = vszMessage + "+ '" + chkPtePrestationForEnteteDevisDimTravailNam.Text;
            vszMessage = vszMessage + "'. Si la case est cochée, La prestation sera visible dans l'onglet 'Dimensionnement du travail' ";
            vszMessage = vszMessage + "du devis ou du modèle de devis. Il est nécessaire de lui affecter un produit de regroupement\r\n";
            vszMessage = vszMessage + "+ '" + chkPtePrestationForMissionDevisPrestationNam.Text;
            vszMessage = vszMessage + "'. Si la case est cochée, La prestation sera visible dans les prestations de la mission ";
            vszMessage = vszMessage + "du devis ou du modèle de devis.\r\n";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }

        #endregion

        #region  cmdAideChkPteAjoutAutomPrestationOnModeleDevis_Click

        /// <summary>
        /// Fixed help for the check box that adds a prestation or remise to a quote template's
        /// default lines when a process runs.
        /// </summary>
        private void cmdAideChkPteAjoutAutomPrestationOnModeleDevis_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Si la case est cochée, la prestation (ou la remise) sera présente / ajoutée automatiquement ";
            vszMessage = vszMessage + "dans les prestations (ou les remises) par défaut du ";
            vszMessage = vszMessage + "modèle de devis, après déclenchement d'un traitement.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }

        #endregion

        #region cmdAideChkPteTypeAssembleeGeneraleTP_Click

        /// <summary>
        /// Fixed help for the 'assemblée générale' type. The text says a TP/FD prestation with this
        /// box ticked adds a fixed phrase to the quote's PDF.
        /// </summary>
        private void cmdAideChkPteTypeAssembleeGeneraleTP_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Type assemblée générale\r\n\r\n";
            vszMessage = vszMessage + "Cette donnée est utilisée pour l'édition des devis de la nouvelle lettre de mission. ";
            vszMessage = vszMessage + "Si le devis comprend une prestation (TP/FD) qui a cette case cochée, alors le libellé ";
            vszMessage = vszMessage + "'le suivi juridique courant' sera ajouté dans le ";
            vszMessage = vszMessage + "document PDF du devis.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion

        #region AideGrpModeValorisationProduitRegrptFrm
        /// <summary>
        /// Shared help text for the grouping-product valuation modes, used by both the TP and the
        /// BU/LI buttons. The caller passes its own group box caption as szGrpNameArg, so one body
        /// of text serves several tabs under different titles. The text describes three modes (from
        /// the grouped quantities, sum of the grouped prices and quantities, or the grouping
        /// product's own data). It also lists the cases that fall back to the third mode.
        /// </summary>
        private void AideGrpModeValorisationProduitRegrptFrm(string szGrpNameArg)
        {
            string vszMessage = "";
            // szGrpNameArg replaces the empty start value and becomes the first line, followed by
            // a blank line.
            vszMessage = szGrpNameArg + "\r\n\r\n";
            vszMessage = vszMessage + "Dans les prestations du devis, un produit de regroupement ";
            vszMessage = vszMessage + "a été ajouté. Ce dernier a des produits à regrouper dans le tableau '";
            vszMessage = vszMessage + "dimensionnement du travail'. Le calcul de la valorisation peut s'effectuer ";
            vszMessage = vszMessage + "de trois façons : \r\n\r\n\r\n";
            vszMessage = vszMessage + "+ 'Valorisation à partir des quantités des produits à regrouper'. ";
            vszMessage = vszMessage + "En début de valorisation, la somme des quantités des produits à regrouper ";
            vszMessage = vszMessage + "est affectée au produit de regroupement ; si ce dernier est une activité (TP), ";
            vszMessage = vszMessage + "le nombre d'heures sera ('nombre de secondes par opération' * ";
            vszMessage = vszMessage + "'nombre d'écritures ou d'unités' pour les écritures/BU/LI/FD, ";
            vszMessage = vszMessage + "'nombre de secondes par opération' * 'nombre de factures' * ";
            vszMessage = vszMessage + "'coefficient' pour les factures) ; si ce dernier n'est pas une activité, ";
            vszMessage = vszMessage + "la quantité 'simple' sera la somme des unités / nombres des différentes prestations ";
            vszMessage = vszMessage + "(même si ces nombres ne sont pas de la même nature). ";
            vszMessage = vszMessage + "La quantité 'forfait' des activités (TP), sera ";
            vszMessage = vszMessage + "('nombre d'écritures ou d'unités' pour les écritures/BU/LI/FD, ";
            vszMessage = vszMessage + "'nombre de factures' * 'coefficient' pour les factures). ";
            vszMessage = vszMessage + "Le prix total sera cette somme (nombre d'heures ou quantité 'simple' ou quantité ";
            vszMessage = vszMessage + "'forfait') multipliée par les données de valorisation propres au ";
            vszMessage = vszMessage + "produit de regroupement.\r\n\r\n";
            vszMessage = vszMessage + "+ 'Prix et quantité sont la somme des valeurs des produits à regrouper'. ";
            vszMessage = vszMessage + "Les produits à regrouper sont valorisés avec leurs propres données de valorisation. ";
            vszMessage = vszMessage + "En fin de valorisation, la somme des quantités et des prix des produits à regrouper ";
            vszMessage = vszMessage + "est affectée au produit de regroupement.\r\n\r\n";
            vszMessage = vszMessage + "+ 'Valorisation à partir des seules données du produit de regroupement'. ";
            vszMessage = vszMessage + "Le produit de regroupement est valorisé avec la quantité saisie ";
            vszMessage = vszMessage + "dans le tableau des prestations, et avec ses propres données de valorisation. ";
            vszMessage = vszMessage + "Le calcul ne tient pas compte des données des produits à regrouper ";
            vszMessage = vszMessage + "présents dans le tableau 'dimensionnement du travail'.\r\n\r\n\r\n";
            vszMessage = vszMessage + "Si le produit de regroupement est une activité (TP) et est valorisé au forfait, ";
            vszMessage = vszMessage + "ou si le produit de regroupement (quelle que soit sa catégorie) n'a pas de produits ";
            vszMessage = vszMessage + "à regrouper dans le tableau 'dimensionnement du travail', ";
            vszMessage = vszMessage + "ou si la somme des quantités des produits à regrouper égale zéro, ";
            vszMessage = vszMessage + "le mode de valorisation sera ";
            vszMessage = vszMessage + "'Valorisation à partir des seules données du produit de regroupement'. ";
            vszMessage = vszMessage + "Si le produit de regroupement est non valorisable (prix total de vente modifié dans ";
            vszMessage = vszMessage + "le tableau des prestations), la valorisation ne modifiera pas ses données.";
            vszMessage = vszMessage + "\r\n\r\n\r\nCette donnée est utilisée par la nouvelle lettre de mission";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion
        #region cmdAideGrpModeValorisationProduitRegrptTP_Click

        /// <summary>
        /// Passes the TP tab's group box caption, so the help title matches what the user sees on
        /// that tab.
        /// </summary>
        private void cmdAideGrpModeValorisationProduitRegrptTP_Click(System.Object sender, System.EventArgs e)
        {
            AideGrpModeValorisationProduitRegrptFrm(grpModeValorisationProduitRegrptTP.Text);
        }
        #endregion

        #region cmdAideGrpModeValorisationProduitRegrptBULI_Click

        /// <summary>
        /// Same help as the TP button, titled with the BU/LI group box caption.
        /// </summary>
        private void cmdAideGrpModeValorisationProduitRegrptBULI_Click(System.Object sender, System.EventArgs e)
        {
            AideGrpModeValorisationProduitRegrptFrm(grpModeValorisationProduitRegrptBULI.Text);
        }
        #endregion

        #region cmdAideTxtPteQuantiteForfaitActiviteLettreMission_Click

        /// <summary>
        /// Short fixed help: a title line, a blank line and one sentence.
        /// </summary>
        private void cmdAideTxtPteQuantiteForfaitActiviteLettreMission_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Quantité standard pour le forfait par activité\r\n\r\n";
            vszMessage = vszMessage + "Cette donnée est utilisée par la nouvelle lettre de mission";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }

        #endregion

        #region cmdAideTxtPteNombreStandardLettreMission_Click

        /// <summary>
        /// The title is the label's current caption rather than a literal, so editing the label
        /// also changes this help's heading.
        /// </summary>
        private void cmdAideTxtPteNombreStandardLettreMission_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = lblTxtPteNombreStandardLettreMissionTP.Text + "\r\n\r\n";
            vszMessage = vszMessage + "Cette donnée est utilisée par la nouvelle lettre de mission";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }

        #endregion

        #region szRenvLibelleCategorieForCmdAideFrm
        /// <summary>
        /// Maps a category code to the French noun phrase, with article, used inside help
        /// sentences. For example, "TP" gives "l'activité" and "RC" gives "la remise commerciale".
        /// Matching is exact and case-sensitive, so "tp" or any unlisted code returns "".
        /// </summary>
        private string szRenvLibelleCategorieForCmdAideFrm(string szCodeCategorieArg)
        {
            string vszResultat = "";

            // The ?? "" turns a null code into the empty string, so null never throws here and
            // falls to the default branch.
            switch (szCodeCategorieArg ?? "")
            {

                case "TP":
                    {
                        vszResultat = vszResultat + "l'activité";
                        break;
                    }

                case "FD":
                    {
                        vszResultat = vszResultat + "le frais et débours";
                        break;
                    }

                case "PACKNAM":
                    {
                        vszResultat = vszResultat + "le pack commercial";
                        break;
                    }

                case "RC":
                    {
                        vszResultat = vszResultat + "la remise commerciale";
                        break;
                    }

                case "RF":
                    {
                        vszResultat = vszResultat + "la remise financière";
                        break;
                    }

                case "BU":
                    {
                        vszResultat = vszResultat + "le produit 'bulletins de salaires'";
                        break;
                    }

                case "LI":
                    {
                        vszResultat = vszResultat + "le produit 'lignes informatiques'";
                        break;
                    }
                case "QUALITATIFNAM":
                    {
                        vszResultat = vszResultat + "le critère qualitatif";
                        break;
                    }
                case "ECRITURENAM":
                    {
                        vszResultat = vszResultat + "le produit 'écritures'";
                        break;
                    }
                case "FACTURENAM":
                    {
                        vszResultat = vszResultat + "le produit 'factures'";
                        break;
                    }

                // Unknown codes give an empty phrase. The callers then build their sentences with
                // nothing between the surrounding words.
                default:
                    {
                        vszResultat = "";
                        break;
                    }
            }
            return vszResultat;
        }
        #endregion
        #region AideDbcPrdMissionForDevis

        /// <summary>
        /// Builds mission-assignment help for whichever product is selected in the tree. The
        /// category phrase is looked up three times from the same code, so it is identical in all
        /// three sentences. The check box caption always comes from
        /// chkPteAffectationToAllMissionsDevisTP, whichever button called this method.
        /// </summary>
        private void AideDbcPrdMissionForDevis()
        {
            string vszMessage = "";
            // Reads the selected node's product data when the button is clicked. Its
            // strCaf.vszCafCodeCategorie picks the phrase given by
            // szRenvLibelleCategorieForCmdAideFrm.
            var strGestionProduit = strRenvStruGestionProduitNodeSelected();
            vszMessage = "Il est possible d'affecter ";

            vszMessage = vszMessage + szRenvLibelleCategorieForCmdAideFrm(strGestionProduit.strCaf.vszCafCodeCategorie);
            vszMessage = vszMessage + " à une mission.\r\n\r\n";
            vszMessage = vszMessage + "Pour que ";
            vszMessage = vszMessage + szRenvLibelleCategorieForCmdAideFrm(strGestionProduit.strCaf.vszCafCodeCategorie);
            vszMessage = vszMessage + " apparaisse dans les prestations d'une mission, il faut affecter celui-ci ";
            vszMessage = vszMessage + " à cette mission, ou cocher la case '";
            // The check box caption is put in quotes, so the sentence names the option exactly as
            // it appears on screen.
            vszMessage = vszMessage + chkPteAffectationToAllMissionsDevisTP.Text + "'.\r\n\r\n";
            vszMessage = vszMessage + "Pour que ";
            vszMessage = vszMessage + szRenvLibelleCategorieForCmdAideFrm(strGestionProduit.strCaf.vszCafCodeCategorie);
            vszMessage = vszMessage + " apparaisse dans le dimensionnement du travail du devis, il n'est pas ";
            vszMessage = vszMessage + "nécessaire de l'affecter à une mission, ni de cocher la case '";
            vszMessage = vszMessage + chkPteAffectationToAllMissionsDevisTP.Text + "'.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion 

        #region cmdAideDbcPrdMissionTP_Click

        /// <summary>
        /// The TP, PACK, BU/LI and remise buttons all show the same help; only the selected node's
        /// category changes the wording.
        /// </summary>
        private void cmdAideDbcPrdMissionTP_Click(System.Object sender, System.EventArgs e)
        {
            AideDbcPrdMissionForDevis();
        }
        #endregion

        #region cmdAideDbcPrdMissionPACK_Click

        private void cmdAideDbcPrdMissionPACK_Click(System.Object sender, System.EventArgs e)
        {
            AideDbcPrdMissionForDevis();
        }
        #endregion

        #region cmdAideDbcPrdMissionBULI_Click

        private void cmdAideDbcPrdMissionBULI_Click(System.Object sender, System.EventArgs e)
        {
            AideDbcPrdMissionForDevis();
        }
        #endregion

        #region cmdAideDbcPrdMissionRemise_Click

        private void cmdAideDbcPrdMissionRemise_Click(System.Object sender, System.EventArgs e)
        {
            AideDbcPrdMissionForDevis();
        }
        #endregion

        #region AideDbcCritereQualitatifFrm
        /// <summary>
        /// Builds the qualitative-criterion help for the selected node's category. The opening
        /// phrase varies with the category code; the rest is fixed.
        /// </summary>
        private void AideDbcCritereQualitatifFrm()
        {
            string vszMessage = "";
            var strGestionProduit = strRenvStruGestionProduitNodeSelected();
            vszMessage = "Il est possible d'affecter ";
            vszMessage = vszMessage + szRenvLibelleCategorieForCmdAideFrm(strGestionProduit.strCaf.vszCafCodeCategorie);
            vszMessage = vszMessage + " à un critère qualitatif.\r\n\r\n";
            vszMessage = vszMessage + "Cette donnée est utilisée par la nouvelle lettre de mission. ";
            vszMessage = vszMessage + "Dans le modèle de devis et/ou le devis du client, il faudra ";
            vszMessage = vszMessage + "affecter un coefficient numérique au critère qualitatif qui sera appliqué ";
            vszMessage = vszMessage + "au prix de vente des activités liées à ce critère.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion

        #region cmdAideDbcCritereQualitatifTP_Click
        /// <summary>
        /// The TP and BU/LI buttons share one help text through AideDbcCritereQualitatifFrm.
        /// </summary>
        private void cmdAideDbcCritereQualitatifTP_Click(System.Object sender, System.EventArgs e)
        {
            AideDbcCritereQualitatifFrm();
        }
        #endregion

        #region cmdAideDbcCritereQualitatifBULI_Click

        private void cmdAideDbcCritereQualitatifBULI_Click(System.Object sender, System.EventArgs e)
        {
            AideDbcCritereQualitatifFrm();
        }
        #endregion

        #region cmdAideCalculerValorisationPackNam_Click

        /// <summary>
        /// Fixed help saying the pack's computed totals are not saved to the database.
        /// </summary>
        private void cmdAideCalculerValorisationPackNam_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Les totaux calculés du pack commercial ne sont pas enregistrés en base de données.\r\n\r\n";
            vszMessage = vszMessage + "Ils peuvent aider à fixer le prix du pack commercial.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion

        #region cmdAideChkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis_Click

        /// <summary>
        /// Fixed help for the time budget option. The text describes where the budgeted activities
        /// come from when the box is ticked or not, and warns against grouping products sharing the
        /// same grouped products.
        /// </summary>
        private void cmdAideChkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis_Click(System.Object sender, System.EventArgs e)
        {
            string vszMessage = "";
            vszMessage = vszMessage + "Budget des temps : issu des produits à regrouper ou du produit de regroupement\r\n\r\n";
            vszMessage = vszMessage + "Si cette case est :\r\n";
            vszMessage = vszMessage + "-> cochée, et que la prestation de la mission du devis est un ";
            vszMessage = vszMessage + "produit de regroupement, avec au moins un produit à regrouper ";
            vszMessage = vszMessage + "- dimensionnement du travail du devis - qui soit une activité (TP) ";
            vszMessage = vszMessage + "effectuée par le cabinet, ";
            vszMessage = vszMessage + "alors la ou les activités correspondantes du budget des temps ";
            vszMessage = vszMessage + "viendront du ou des des produits à regrouper qui sont des activités (TP). ";
            vszMessage = vszMessage + "Si ces conditions ne sont pas réunies, le budget des temps sera issu de la prestation (activité) ";
            vszMessage = vszMessage + "de la mission.\r\n";
            vszMessage = vszMessage + "-> décochée, le budget des temps sera issu de la prestation (activité) ";
            vszMessage = vszMessage + "de la mission.\r\n\r\n";
            vszMessage = vszMessage + "Il faut éviter que plusieurs produits de regroupement aient les mêmes ";
            vszMessage = vszMessage + "produits à regrouper.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessage);
        }
        #endregion


        #region LancerChargerTreeViewForGestionDatasHistoColEntFrm
        /// <summary>
        /// Reloads the product tree through ClassesDAO.GestionCodeProduit01, which receives
        /// strGestProdLoadFormArg by ref. The two form flags are switched for the whole load:
        /// gbTrvAfterSelectFrm is false and gbLoadTreeViewFrm is true. Any other handler of this
        /// form that reads them can tell a load is in progress. Afterwards they are set to fixed
        /// values rather than restored to earlier ones. bHideOngletsArg decides whether the tabs
        /// are hidden before loading.
        /// </summary>
        private void LancerChargerTreeViewForGestionDatasHistoColEntFrm(
            ref StruGestProdLoadForm strGestProdLoadFormArg,
            bool bHideOngletsArg)
        {
            // Set before HideAllOnglets and the load, so anything those steps trigger already sees
            // the loading state.
            gbTrvAfterSelectFrm = false;
            gbLoadTreeViewFrm = true;
            if (bHideOngletsArg)
            {
                HideAllOnglets();
            }
            ClassesDAO.GestionCodeProduit01.LancerChargerTreeViewForGestionCodeProduit(
                ref strGestProdLoadFormArg);
            // Reset only after the load call returns, so tree events raised during the rebuild
            // still see the flags in their loading state.
            gbTrvAfterSelectFrm = true;
            gbLoadTreeViewFrm = false;
        }
        #endregion
        #region LoadReafficherTreeViewFrm

        /// <summary>
        /// Full tree reload, shared by the colour choice and the redisplay menu. The order is the
        /// same as in the other reload handlers: create, Initialize, copy form data, copy product
        /// data, then load.
        /// </summary>
        private void LoadReafficherTreeViewFrm()
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            // The selected node is read before the tree is rebuilt, so the product data passed to
            // the load comes from the node that was selected before the reload.
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            // Runs before both transfers, so the data they copy is written into an initialized
            // structure.
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);

            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            // Passes true, so all tabs are hidden before the tree is reloaded.
            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadFormArg, true);
        }

        #endregion

        #region mnuChoixDesCouleursToolStripMenuItem_Click

        /// <summary>
        /// Opens the grid colour dialog only when the current data may be left, then rebuilds the
        /// tree only if the dialog was validated. Cancelling it leaves the tree as it is.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            FrmChoiceColorsGrid01 frmChoiceColorsGrid01 = null;
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                frmChoiceColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);
                // The user id is set before ShowDialog, so the dialog has it from the start.
                frmChoiceColorsGrid01.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
                // ShowDialog is modal: the lines after it run only once the dialog is closed, so
                // gbValiderFrm holds its final value.
                frmChoiceColorsGrid01.ShowDialog();
                if (frmChoiceColorsGrid01.gbValiderFrm)
                {
                    LoadReafficherTreeViewFrm();
                }
            }
        }
        #endregion

        #region mnuFermerToolStripMenuItem_Click

        /// <summary>
        /// Closes the form directly, without the bCanLeaveCurrentDataOnTreeViewFrm check used by
        /// the other menu items.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region mnuReafficherDonneesToolStripMenuItem_Click

        /// <summary>
        /// Reloads the tree only if bCanLeaveCurrentDataOnTreeViewFrm, called with the menuStrip
        /// action, allows it.
        /// </summary>
        private void mnuReafficherDonneesToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                LoadReafficherTreeViewFrm();
            }
        }
        #endregion

        #region mnuAddFamilleTPToolStripMenuItem_Click

        /// <summary>
        /// The family, delete and rename menu items come in TP/FD pairs that differ only in the
        /// category code passed. That code is the same "TP"/"FD" handled by
        /// szRenvLibelleCategorieForCmdAideFrm.
        /// </summary>
        private void mnuAddFamilleTPToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                AjouterFamilleFrm("TP");
            }
        }
        #endregion

        #region mnuAddFamilleFDToolStripMenuItem_Click

        private void mnuAddFamilleFDToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                AjouterFamilleFrm("FD");
            }
        }
        #endregion

        #region mnuSupprimerProduitsTPToolStripMenuItem_Click

        /// <summary>
        /// Deleting TP products goes through the same leave-data check as every other menu action
        /// here.
        /// </summary>
        private void mnuSupprimerProduitsTPToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                SupprimerProduitsFrm("TP");
            }
        }
        #endregion

        #region mnuSupprimerProduitsFDToolStripMenuItem_Click

        private void mnuSupprimerProduitsFDToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                SupprimerProduitsFrm("FD");
            }
        }
        #endregion

        #region mnuRenommerProduitsTPToolStripMenuItem_Click

        /// <summary>
        /// Renaming is gated the same way as adding and deleting.
        /// </summary>
        private void mnuRenommerProduitsTPToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                RenommerProduitsFrm("TP");
            }
        }
        #endregion

        #region mnuRenommerProduitsFDToolStripMenuItem_Click

        private void mnuRenommerProduitsFDToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.menuStrip))
            {
                RenommerProduitsFrm("FD");
            }
        }
        #endregion

        #region cmdReafficherTarifTarifVolu_Click

        /// <summary>
        /// Redisplays the volume tariffs for the period row selected in dtgPeriodeTarifVolu. The
        /// work runs only if DataGridView01.bIsDataGridCanBeTestedForDataModified accepts
        /// dtgTarifsTarifsVolu. Otherwise the new structure is left unused and nothing changes.
        /// </summary>
        private void cmdReafficherTarifTarifVolu_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgTarifsTarifsVolu))
            {
                var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
                // Initialize comes first and the two 'already built' flags are set after it, so
                // any reset done by Initialize cannot clear them before the load reads them.
                strGestProdLoadFormArg.Initialize();
                strGestProdLoadFormArg.bTableauTarifConstruit = true;
                strGestProdLoadFormArg.bTableauPeriodeConstruit = true;

                // Reads the current row index before the transfers. It is the period row copied
                // into strOneLinePeriodeFOAC by GestionCodeProduit13.
                int vlNoLigneCurrent = dtgPeriodeTarifVolu.CurrentRow.Index;
                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
                TransfererDatasToStruGestProdLoadFormTarifVolu(
                    ref strGestProdLoadFormArg, ref strGestionProduitArg);

                // The structure and its own strOneLinePeriodeFOAC member are both passed by ref.
                // The selected period line is therefore written into the same structure that the
                // grid load receives next.
                ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(
                    ref strGestProdLoadFormArg,
                    ref strGestProdLoadFormArg.strOneLinePeriodeFOAC,
                    vlNoLigneCurrent);
                LoadDataGridTarifForfaitaireDegrAndVoluFrm(
                    ref strGestProdLoadFormArg,
                    ref strGestionProduitArg);

                // The loader may set vlVpeNoEnregCurrentSauver in the by-ref structure. It is kept
                // in a form field so it outlives this call's local structure.
                gvlNoEnregCurrentSauverVpeTarifVolu = strGestProdLoadFormArg.vlVpeNoEnregCurrentSauver;
            }
        }
        #endregion

        #region cmdReafficherTarifTarifDegr_Click

        /// <summary>
        /// Mirror of the volume handler for degressive tariffs. It uses dtgTarifsTarifsDegr,
        /// dtgPeriodeTarifDegr, the Degr transfer method and the Degr saved-record field.
        /// </summary>
        private void cmdReafficherTarifTarifDegr_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgTarifsTarifsDegr))
            {
                var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
                strGestProdLoadFormArg.Initialize();
                strGestProdLoadFormArg.bTableauTarifConstruit = true;
                strGestProdLoadFormArg.bTableauPeriodeConstruit = true;

                int vlNoLigneCurrent = dtgPeriodeTarifDegr.CurrentRow.Index;
                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
                TransfererDatasToStruGestProdLoadFormTarifDegrFrm(
                    ref strGestProdLoadFormArg, ref strGestionProduitArg);

                ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(
                    ref strGestProdLoadFormArg,
                    ref strGestProdLoadFormArg.strOneLinePeriodeFOAC,
                    vlNoLigneCurrent);
                LoadDataGridTarifForfaitaireDegrAndVoluFrm(
                    ref strGestProdLoadFormArg, ref strGestionProduitArg);

                // Keeps the degressive grid's current record number after the load, the same way
                // the volume handler does for its own field.
                gvlNoEnregCurrentSauverVpeTarifDegr = strGestProdLoadFormArg.vlVpeNoEnregCurrentSauver;
            }
        }
        #endregion

        #region cmdReafficherPeriodeTarifDegr_Click

        /// <summary>
        /// The two booleans choose the degressive table (true, false). The volume button passes
        /// (false, true).
        /// </summary>
        private void cmdReafficherPeriodeTarifDegr_Click(System.Object sender, System.EventArgs e)
        {
            ReafficherTableauPeriodeTarifDegrOrVoluFrm(true, false);
        }
        #endregion

        #region cmdReafficherPeriodeTarifVolu_Click

        /// <summary>
        /// Same shared redisplay as the degressive button, with the flags reversed to select the
        /// volume table.
        /// </summary>
        private void cmdReafficherPeriodeTarifVolu_Click(System.Object sender, System.EventArgs e)
        {
            ReafficherTableauPeriodeTarifDegrOrVoluFrm(false, true);
        }
        #endregion

        #region cmdReafficherPeriodeActiviteEntDos_Click

        /// <summary>
        /// Standard reload sequence (new structure, Initialize, form data, product data), ending
        /// with the entity/dossier activity tariff grid load.
        /// </summary>
        private void cmdReafficherPeriodeActiviteEntDos_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            LoadDataGridTarifActiviteEntDosFrm(ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region cmdReafficherPeriodeActiviteAllEntAllDos_Click

        /// <summary>
        /// Same sequence, loading the grid for all entities and all dossiers.
        /// </summary>
        private void cmdReafficherPeriodeActiviteAllEntAllDos_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            LoadDataGridTarifActiviteAllEntAllDosFrm(ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region cmdReafficherPeriodeHistoDos_Click

        /// <summary>
        /// Same sequence, loading one dossier's history grid.
        /// </summary>
        private void cmdReafficherPeriodeHistoDos_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            LoadDataGridHistoOneDossierFrm(ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region cmdReafficherActivitePack_Click

        /// <summary>
        /// Same sequence, loading the pack's prestation history grid.
        /// </summary>
        private void cmdReafficherActivitePack_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            LoadDataGridHistoriquePrestationsPackFrm(ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region cmdReafficherActiviteQualitat_Click

        /// <summary>
        /// Same sequence, loading the qualitative criterion history grid.
        /// </summary>
        private void cmdReafficherActiviteQualitat_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            LoadDataGridHistoriquePrestationsQualitatFrm(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region cmdReafficherProduitCategComptable_Click

        /// <summary>
        /// Same sequence, loading the accounting category history grid.
        /// </summary>
        private void cmdReafficherProduitCategComptable_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            LoadDataGridHistoriqueProduitCategComptableFrm(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region cmdReafficherPrestationsProdRegrpt_Click

        /// <summary>
        /// Same sequence, loading the grouping product's prestation history grid.
        /// </summary>
        private void cmdReafficherPrestationsProdRegrpt_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);

            LoadDataGridHistoriquePrestationsProdRegrptFrm(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region cmdReafficherGridDistKmSiteDoss_Click

        /// <summary>
        /// Refreshes the site/dossier distance grid without building a load structure here.
        /// </summary>
        private void cmdReafficherGridDistKmSiteDoss_Click(System.Object sender, System.EventArgs e)
        {
            LoadGridDistKmSiteDossFrm();
        }
        #endregion
        #region cmdSupprLineDistKmSiteDoss_Click

        /// <summary>
        /// Deletes one distance line through GestionCodeProduit15. The grid is reloaded only when
        /// that call returns true, so a false result leaves the displayed grid unchanged.
        /// </summary>
        private void cmdSupprLineDistKmSiteDoss_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);
            if (ClassesDAO.GestionCodeProduit15.bSupprimerOneLineInGridTableauDistKmSiteDoss(
                ref strGestProdLoadFormArg, ref strGestionProduitArg))
            {
                LoadGridDistKmSiteDossFrm();
            }
        }
        #endregion

        #region cmdRazGridDistKmSiteDoss_Click

        /// <summary>
        /// Clears all distance lines. As with the single delete, the grid is reloaded only when
        /// GestionCodeProduit15 reports success.
        /// </summary>
        private void cmdRazGridDistKmSiteDoss_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);
            if (ClassesDAO.GestionCodeProduit15.bRazAllLinesInGridTableauDistKmSiteDoss(
                ref strGestProdLoadFormArg, ref strGestionProduitArg))
            {
                LoadGridDistKmSiteDossFrm();
            }
        }
        #endregion

        #region cmdAjoutLineDistKmSiteDoss_Click

        /// <summary>
        /// Adds one distance line. Unlike delete and reset, this handler ignores the boolean result
        /// and does not call LoadGridDistKmSiteDossFrm afterwards.
        /// </summary>
        private void cmdAjoutLineDistKmSiteDoss_Click(System.Object sender, System.EventArgs e)
        {
            var strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);
            ClassesDAO.GestionCodeProduit15.bAddOneLineInGridTableauDistKmSiteDoss(
                ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }
        #endregion

        #region LoadDatasForDistanceKmFrm

        /// <summary>
        /// Reads the dossier's kilometre distance from SQL Server into
        /// txtDistanceKilomAllEntAllColl. The connection is opened first and closed last, around
        /// two chained lookups. The dossier is found by code, and its vlDosNoEnreg then keys the
        /// DossierQuatre lookup.
        /// </summary>
        private void LoadDatasForDistanceKmFrm()
        {
            var strDos = new TableDossiers();
            var strDosQua = new TableDossierQuatre();

            // Opens the BaseGI database through ArgumentsDAO.strArg; both record searches below
            // run on this connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3,
                EnumBaseOpened.BaseGI, 0, 0);
            // The dossier code comes from szRenvCodeDossierEntiteFrm and is the only search key
            // set before the first lookup.
            strDos.vszDosCodeDossier = szRenvCodeDossierEntiteFrm();
            // The boolean result is not checked; vlDosNoEnreg is read from strDos right after the
            // call.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, strDos);
            // Links the second lookup to the first through the dossier record number.
            strDosQua.vlDoqNoEnregDos = strDos.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(
                ArgumentsDAO.strArg, strDosQua);
            // Shows vlfDoqNombreKilometresFromEntite as text via vszFixWithDouble with arguments 1
            // and true. The 1 matches the one given when this text box is validated.
            txtDistanceKilomAllEntAllColl.Text = ClassesDAO.Library.vszFixWithDouble(
                strDosQua.vlfDoqNombreKilometresFromEntite, 1, true);
            // Closes the connection opened at the start through strTbaSql, so no connection stays
            // open after this method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }
        #endregion

        #region RensLblAideDistanceKMAllEntAllCollFrm
        /// <summary>
        /// Fills the help label from a message built by DistKilomDoq01 using the dossier name, with
        /// false as the second argument.
        /// </summary>
        private void RensLblAideDistanceKMAllEntAllCollFrm(ref TableDossiers strDosArg)
        {
            lblAideDistanceKMAllEntAllColl.Text = ClassesDAO.DistKilomDoq01.szRenvMessForLblDistanceKMAllEntAllColl(
                strDosArg.vszDosNomDossier, false);
        }
        #endregion
        #region RensLblAideDistanceKMGridSiteGeoFrm

        /// <summary>
        /// Same as the label above, for the site grid's help label, with true as the second
        /// argument.
        /// </summary>
        private void RensLblAideDistanceKMGridSiteGeoFrm(ref TableDossiers strDosArg)
        {
            lblAideDistanceKMGridSiteGeo.Text = ClassesDAO.DistKilomDoq01.szRenvMessForLblAideDistanceKMGridSiteGeo(
                strDosArg.vszDosNomDossier, true);
        }
        #endregion
        #region txtDistanceKilomAllEntAllColl_Validating

        /// <summary>
        /// On leaving the distance text box, the input is checked as a positive amount with the
        /// same 1 used when the value is displayed. Neither e nor sender is passed on.
        /// </summary>
        private void txtDistanceKilomAllEntAllColl_Validating(
            System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            ClassesDAO.Library.OnEventValidatingTextBoxReal(ref txtDistanceKilomAllEntAllColl,
                EnumValidatingTxtMonetaire.MontantPositif, 1);
        }
        #endregion


        #endregion
    }
}
