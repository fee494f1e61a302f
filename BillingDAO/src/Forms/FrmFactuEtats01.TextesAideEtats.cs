/*
 * Builds the French help text shown for the billing reports on this form, with one method per
 * family of reports. Each Afficher method reads the report code from
 * strGestionEtatFactuArg.szCodeEtat and switches on it. It then appends paragraphs to the caller's
 * szMessArg, which is passed by ref, so the new text is added after whatever the caller already
 * put there and never replaces it. Some methods add a fixed opening or closing paragraph whatever
 * the code is, while others leave szMessArg untouched for codes they do not list. Labels are
 * quoted through the ClassesDAO.Library helpers, and one entry also reads the caption of
 * tabPageAutre.
 */
namespace BillingDAO.Forms
{
    using BillingDAO;
    using BillingDAO.Libraries;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FrmFactuEtats01 : Form
    {
        /// <summary>
        /// The Text of this tab page is put into the PerformancesCollaborateurs help at the moment
        /// the help is built, so the help names the tab with the caption it shows on screen. If the
        /// caption changes, that help sentence changes with it.
        /// </summary>
        internal TabPage tabPageAutre;

        /// <summary>
        /// Gives access to the Library quoting helpers and to EtatFactu01, which supplies the help
        /// for EtatAvancementMissions. The property is dereferenced each time it is used, so it has
        /// to be assigned before any of these help methods run.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        // Aide sur le type de valorisation des budgets
        private string szAideOnValorisationBudgetsFrm()
        {
            // Returns a complete string instead of appending to a ref argument, so it can be
            // reused. AfficherAideEtatsComparatifHonorGestCabBudgetFrm adds it after its own text.
            // The three valuation modes each start on a new line with " + ", and a tip follows at
            // the end. The tab name is wrapped with szEntourerChaineWithGuillemets so that it
            // shows in quotes.
            return ("L'onglet " + ClassesDAO.Library.szEntourerChaineWithGuillemets("Valorisation budgets") 
                + " permet de choisir le type de valorisation : \r\n" 
                
                + " + Valorisation des budgets depuis dossier permanent : "

                + "Le montant de la colonne Budgets correspond à la valeur figurant "
                + "dans la zone 'Prix de vente budgété' du dossier permanent du tiroir "
                + "'Gestion cabinet / Etats Access'.\r\n"

                + " + Valorisation des budgets depuis les plans de facturation : "

                + "Le montant de la colonne Budgets correspond aux valeurs figurant "
                + "dans les plans de facturation des missions du dossier pour les "                   
                + "règles AC/FO/ACFO/ACBU/ACLI.\r\n"

                + " + Valorisation des budgets depuis budget des temps : "

                + "Le montant de la colonne Budgets correspond au nombre d’heures "
                + "budgétées sur les missions et valorisées au prix de vente horaire du collaborateur. \r\n"

                + "Conseil. Ne pas utiliser le type de valorisation des budgets depuis "
                + "dossier permanent dans le cas où, pour un même dossier, on a "
                + "plusieurs missions qui concernent différents groupe de facturation "
                + "et/ou différentes entités.");
        }

        // Aide sur les états des obligations légales
        private void AfficherAideEtatsObligationsLegalesFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, 
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            // szMess01 is the header that every code handled below includes: an intro sentence
            // plus the two date columns. Each line ends with CRLF, so the column fragments added
            // after it start on fresh lines.
            string szMess01 = "Cet état permet d’éditer les obligations légales. \r\n";
            szMess01 += "Description des principales colonnes : \r\n";
            szMess01 += " + 'Date prévue calculée' : ";
            szMess01 += "date prévisionnelle de réalisation de l’obligation légale.\r\n";
            szMess01 += " + 'Date prévue modifiée' : ";
            szMess01 += "date modifiée de réalisation de l’obligation légale.\r\n";

            // Fragments 01 to 07 each describe one column, and the switch below picks a subset of
            // them and sets their order. Most of them end with CRLF so that they can be chained
            // one after another.
            string szMessLigneType01 = " + 'Obligation légale' : type de l’obligation légale.\r\n";

            string szMessLigneType02 = " + 'Libellé obligation' : libellé de l’obligation légale.\r\n";

            string szMessLigneType03 = " + 'Périodicité' : périodicité de l’obligation légale.\r\n"; ;

            string szMessLigneType04 = " + 'Statut obligation' : ";
            szMessLigneType04 += "statut de l’obligation légale (si Fait est coché alors = Fait ; ";
            szMessLigneType04 += "sinon = Non fait).\r\n";

            string szMessLigneType05 = " + 'Destinataire obligation' : ";
            szMessLigneType05 += "destinataire de l’obligation légale.\r\n";
            szMessLigneType05 += " + 'Date envoi' : ";
            szMessLigneType05 += "date d’envoi de l’obligation légale.\r\n";

            // szMessLigneType06 ends without a line break, and every case that uses it puts it
            // last. Because of this, the message ends right after the collaborator column.
            string szMessLigneType06 = " + 'Collaborateur' : ";
            szMessLigneType06 += "nom et prénom du collaborateur concerné par l’obligation légale.";

            // szMessLigneType07 describes the dossier column. The per-collaborator codes use it in
            // place of 06, and the two type/label codes use it in place of 01 or 02.
            string szMessLigneType07 = " + 'Dossier' : nom du dossier concerné par l’obligation légale. \r\n";

            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            // Worked example: for "OlgLstSynthetiqueDoss" the result is header + 01 + 02 + 04 +
            // 06. "OlgLstDetailleeDoss" adds 03 and 05 to that. The Coll variants use 07 instead
            // of 06. "OlgLstTypeOlg" puts 07 where 01 would be, and "OlgLstOlgParLibelle" puts 07
            // where 02 would be.
            switch (szCodeEtat)
            {
                case "OlgLstSynthetiqueDoss":
                    // Each case concatenates onto the incoming szMessArg in two statements, so any
                    // text the caller already placed in it stays at the front.
                    szMessArg = (szMessArg + szMess01 + szMessLigneType01 + szMessLigneType02);
                    szMessArg = (szMessArg + szMessLigneType04 + szMessLigneType06);
                    break;
                case "OlgLstDetailleeDoss":
                    szMessArg = (szMessArg + szMess01 + szMessLigneType01 + szMessLigneType02 + szMessLigneType03);
                    szMessArg = (szMessArg + szMessLigneType04 + szMessLigneType05 + szMessLigneType06);
                    break;
                case "OlgLstSynthetiqueColl":
                    szMessArg = (szMessArg + szMess01 + szMessLigneType01 + szMessLigneType02);
                    szMessArg = (szMessArg + szMessLigneType04 + szMessLigneType07);
                    break;
                case "OlgLstDetailleeColl":
                    szMessArg = (szMessArg + szMess01 + szMessLigneType01 + szMessLigneType02 + szMessLigneType03);
                    szMessArg = (szMessArg + szMessLigneType04 + szMessLigneType05 + szMessLigneType07);
                    break;
                case "OlgLstTypeOlg":
                    szMessArg = (szMessArg + szMess01 + szMessLigneType07 + szMessLigneType02 + szMessLigneType03);
                    szMessArg = (szMessArg + szMessLigneType04 + szMessLigneType05 + szMessLigneType06);
                    break;
                case "OlgLstOlgParLibelle":
                    szMessArg = (szMessArg + szMess01 + szMessLigneType07 + szMessLigneType01 + szMessLigneType03);
                    szMessArg = (szMessArg + szMessLigneType04 + szMessLigneType05 + szMessLigneType06);
                    break;
                // When the code is not recognised, the method returns without adding anything, and
                // the caller's message stays exactly as it was.
                default:
                    return;
            }
        }

        // Aide sur les états des contacts
        private void AfficherAideEtatsContactsFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            // szMess01 has no trailing space, and szMess02 starts with a space. This lets the two
            // be joined directly into two sentences.
            string szMess01 = "Cet état permet d’éditer la bibliothèque de contacts.";

            string szMess02 = " Il édite une liste ";

            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                // The synthetic per-dossier list gets only the intro sentence. Every other
                // contacts code also adds a "Il édite une liste ..." sentence that says how the
                // list is arranged.
                case "ContactsLstSynthDoss":
                    szMessArg += szMess01;
                    break;
                case "ContactsLstDetailleeDoss":
                    szMessArg += szMess01;
                    szMessArg += (szMess02 + "des contacts de façon détaillée, par dossier.");
                    break;
                case "ContactsLstParNom":
                    szMessArg += szMess01;
                    szMessArg += (szMess02 + "des contacts triée par nom.");
                    break;
                case "ContactsLstParCategorie":
                    szMessArg += szMess01;
                    szMessArg += (szMess02 + "des contacts triée par catégorie");
                    break;
                case "ContactsAnnuaireTelephonique":
                    szMessArg += szMess01;
                    szMessArg += (szMess02 + "sous forme d'annuaire téléphonique.");
                    break;
                default:
                    return;
            }
        }

        // Aide sur les états gestion interne
        private void AfficherAideEtatsGestionInterneFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg, 
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            // Each listed code adds one self-contained paragraph. Codes that share a case label,
            // such as the Detail and Synthese variants, get exactly the same text.
            switch (szCodeEtat)
            {
                case "GESAnalyseDossierDetailCollAct":
                    szMessArg += ("Cet état analyse par dossier et par collaborateur, des temps passés ");
                    szMessArg += ("par dossier, collaborateur, mission, activité. Il affiche ");
                    szMessArg += ("le détail des lignes de temps.");
                    break;
                case "GESAnalyseDossierSyntheseCollAct":
                    szMessArg += ("Cet état analyse par dossier et par collaborateur, des temps passés ");
                    szMessArg += ("par dossier, collaborateur, mission, activité. Il n'affiche pas ");
                    szMessArg += ("le détail des lignes de temps.");
                    break;
                // The detail and synthesis versions of the work-in-progress report share one
                // explanation. The 'En cours' and 'PCA' columns are described as the same
                // difference, invoiced amount minus sales value, and they are separated only by
                // which of the two amounts is larger.
                case "GESEtatEnCoursParDossierDetail":
                case "GESEtatEnCoursParDossierSynthese":
                    szMessArg += ("Cet état analyse les en-cours de production et les produits ");
                    szMessArg += ("constatés d'avance (colonne 'PCA') par dossier de façon détaillée. ");
                    szMessArg += ("La colonne 'En cours' correspond au montant facturé moins le montant ");
                    szMessArg += ("de vente des lignes TP/FM/KM/FD (si le montant de vente est supérieur). ");
                    szMessArg += ("La colonne 'PCA' correspond au montant facturé moins le montant ");
                    szMessArg += ("de vente des lignes TP/FM/KM/FD (si le montant de vente est inférieur). ");
                    break;
                // The column list is written one entry per line, each starting with "+ ", and the
                // last entry ends without CRLF. The 'TEC fin' entry expresses the closing figure
                // in terms of 'TEC début', 'Facturation' and 'Cumul', which are described just
                // above it.
                case "GESEtatTravauxCoursDetail":
                case "GESEtatTravauxCoursSynthese":
                    szMessArg += ("Cet état analyse les travaux en cours, par mois et par dossier. ");
                    szMessArg += ("Description des colonnes : \r\n");
                    szMessArg += ("+ 'Taux' : prix de revient unitaire\r\n");
                    szMessArg += ("+ 'TEC début' : travaux en cours de début de période (à nouveaux)\r\n");
                    szMessArg += ("+ 'Pro réalisé' : nombre d'heures valorisées au prix de revient\r\n");
                    szMessArg += ("+ 'FD/FM/KM' : frais de mission et frais et débours valorisés au ");
                    szMessArg += ("prix de vente, ou valorisés au prix de revient si PRFO est cochée\r\n");
                    szMessArg += ("+ 'Total à facturer' : temps saisis valorisés au prix de vente, ");
                    szMessArg += ("des frais de mission et des frais et débours\r\n");
                    szMessArg += ("+ 'Cumul' : cumul du total à facturer sur le mois\r\n");
                    szMessArg += ("+ 'Facturation' : montant des factures pour le mois\r\n");
                    szMessArg += ("+ 'TEC fin' : travaux en cours de fin de période ('TEC début' et ");
                    szMessArg += ("'Facturation' - 'Cumul')");
                    break;
                // The three performance variants share their first two sentences and differ only
                // in the list of break levels, for example entity, billing group, dossier,
                // mission, collaborator and month for the plain version.
                case "GESPerformances":
                    szMessArg += ("Cet état permet de connaître l'écart cumulé entre le prix de vente ");
                    szMessArg += ("et le prix de revient d'une mission, pour la période sélectionnée ");
                    szMessArg += ("avec une rupture sur l'entité, le groupe de facturation, ");
                    szMessArg += ("le dossier, la mission, le collaborateur et le mois.");
                    break;
                case "GESPerformancesParInterlocuteurDossier":
                    szMessArg += ("Cet état permet de connaître l'écart cumulé entre le prix de vente ");
                    szMessArg += ("et le prix de revient d'une mission, pour la période sélectionnée ");
                    szMessArg += ("avec une rupture sur l'entité, le groupe de facturation, ");
                    szMessArg += ("l'interlocuteur dossier, le dossier, le collaborateur, la mission.");
                    break;
                case "GESPerformancesParResponsableDossier":
                    szMessArg += ("Cet état permet de connaître l'écart cumulé entre le prix de vente ");
                    szMessArg += ("et le prix de revient d'une mission, pour la période sélectionnée ");
                    szMessArg += ("avec une rupture sur l'entité, le groupe de facturation, ");
                    szMessArg += ("le responsable dossier, le dossier, le collaborateur, la mission.");
                    break;
                // The two calculation options for the '%' column are quoted with
                // szEntourerChaineWithApostrophes, and so is the tab caption read from
                // tabPageAutre. Because of this, all three appear in single quotes inside the
                // sentence.
                case "PerformancesCollaborateurs":
                    szMessArg += ("Cet état affiche le nombre d'heures, le prix de revient, le ");
                    szMessArg += ("CA facturé. Il calcule une marge, et son pourcentage. ");
                    szMessArg += ("La colonne '%' peut être calculée ");
                    szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes("Au prorata du nombre d'heures");
                    szMessArg += (" ou ");
                    szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes("Au prorata du prix de revient");
                    szMessArg += (" : l'onglet ");
                    szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes(this.tabPageAutre.Text);
                    szMessArg += (" permet de définir ce calcul. ");
                    szMessArg += ("Le regroupement ou la rupture se fait sur le collaborateur, ");
                    szMessArg += ("le dossier, la mission, le millésime.");
                    break;
                case "GESSyntheseActivite":
                    szMessArg += ("Cet état, scindé en deux parties, édite une synthèse des temps ");
                    szMessArg += ("par activité et par mois : \r\n");
                    szMessArg += ("+ 1ère partie : ventilée par collaborateur\r\n");
                    szMessArg += ("+ 2ème partie : ventilée par activité, mission, millésime");
                    break;
                // For an unknown code nothing is appended and the method returns early.
                default:
                    return;                    
            }
        }

        // Aide sur les édition et suivi bulletins / lignes comptables
        private void AfficherAideEtatsListeBulletinsLignesFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            // This opening sentence is appended before the switch and ends with "rupture sur ",
            // which leaves the sentence open. The switch supplies the list of break levels that
            // finishes it.
            szMessArg += ("Cet état édite mensuellement les compteurs des bulletins et/ou ");
            szMessArg += ("lignes comptables, avec une rupture sur ");

            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            // There is no default branch. A code that is not listed adds no ending to the
            // sentence, and the closing paragraph below then follows it directly.
            switch (szCodeEtat)
            {
                // The combined BULI report without totals and the separate BU and LI reports with
                // totals share the entity/group/dossier wording, because they break on the same
                // levels.
                case "GESBULIEntGrpDossSansTotal":
                case "GESBUEntGrpDossAvecTotal":
                case "GESLIEntGrpDossAvecTotal":
                    szMessArg += "l'entité, le groupe de facturation, le dossier et le type de données.";
                    break;
                case "GESBULIDossSansTotalGeneral":
                case "GESBUDossAvecTotalGeneral":
                case "GESLIDossAvecTotalGeneral":
                    szMessArg += "le dossier et le type de données.";
                    break;
                case "GESBULIRecapitulatif":
                    szMessArg += "le type de données.";
                    break;                   
            }

            // The closing paragraph is always appended, whatever the code. It starts with CRLF so
            // that it begins on a new line, and it names the tab by its quoted caption.
            szMessArg += "\r\nIl est possible de choisir dans l'onglet ";
            szMessArg += ClassesDAO.Library.szEntourerChaineWithGuillemets("Lignes de production (I)");
            szMessArg += " la donnée éditée : nombre d'unités, prix de revient, prix de vente.";
        }

        // Aide sur l’état des performances de la facturation
        private void AfficherAideEtatsPerformancesFacturationFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                // The detailed and per-dossier synthesis reports share one description of the
                // columns. The last column line has no CRLF, so the message ends on it.
                case "PerformFactuEtatDetail":
                case "PerformFactuEtatSyntheseDossier":
                    szMessArg += ("Cet état permet de connaître les performances de la facturation ");
                    szMessArg += ("par dossier de façon détaillée ou synthétique. ");
                    szMessArg += ("Description des principales colonnes : \r\n");
                    szMessArg += ("+ 'Temps réels' : nombre d'heures saisies sur le dossier\r\n");
                    szMessArg += ("+ 'Prix de revient' : prix de revient de l'ensemble des ");
                    szMessArg += ("éléments de facturation\r\n");
                    szMessArg += ("+ 'Mt facturable' : prix de vente de l'ensemble des ");
                    szMessArg += ("éléments de facturation (valorisés au prix de revient pour les ");
                    szMessArg += ("frais et débours, si la case PRFO est cochée)\r\n");
                    szMessArg += ("+ 'En cours M' : montant des en cours pour la période");
                    break;
                // The Excel export codes do not describe their own columns. Instead they point to
                // the printed report whose data they export, and quote that report's title with
                // guillemets.
                case "PerformFactuExcelDetailPerfFactDetailXls":
                    szMessArg += ("Cet état exporte au format Microsoft Excel, les données de l'état ");
                    szMessArg += ClassesDAO.Library.szEntourerChaineWithGuillemets("Etat : détail");
                    szMessArg += (".");
                    break;
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierXls":
                    szMessArg += ("Cet état exporte au format Microsoft Excel, les données de ");
                    szMessArg += ClassesDAO.Library.szEntourerChaineWithGuillemets("Performances - facturation");
                    szMessArg += (" avec un regroupement par dossier.");
                    break;
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls":
                    szMessArg += ("Cet état exporte au format Microsoft Excel, les données de ");
                    szMessArg += ClassesDAO.Library.szEntourerChaineWithGuillemets("Performances - facturation");
                    szMessArg += (" avec un regroupement par entité, groupe de facturation, dossier, ");
                    szMessArg += ("mission, millésime.");
                    break;
                default:
                    return;
            }
        }

        // Aide sur les états suivi de la facturation
        private void AfficherAideEtatsSuiviCoutFacturationFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            // All eight break orderings of this report share one text. Worked example of the ratio
            // it describes: if 'Coût' is 1200 and 'Heures' is 40, the average hourly cost is 1200
            // / 40 = 30.
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                case "SuiviCoutFactEntGrpDosMisMil":
                case "SuiviCoutFactExpCompSignDos":
                case "SuiviCoutFactRspDosDos":
                case "SuiviCoutFactRspMisDos":
                case "SuiviCoutFactCollabDos":
                case "SuiviCoutFactRspMisCollDos":
                case "SuiviCoutFactRspDosRspMisCollDos":
                case "SuiviCoutFactExpCompSignRspDosRspMisCollDos":
                    szMessArg += ("Cet état permet d'effectuer un suivi de la facturation par mois et de dégager ");
                    szMessArg += ("un coût moyen horaire. L'état affiche deux types de données : \r\n");
                    szMessArg += (" + 'Heures' : nombre d'heures saisies\r\n");
                    szMessArg += (" + 'Coût' : lignes TP/FM/KM valorisés au prix de revient\r\n");
                    szMessArg += ("Le coût moyen horaire est 'Coût' divisé par 'Heures'.");
                    break;
                default:
                    return;
            }
        }

        // Aide sur les états suivi des temps
        private void AfficherAideEtatsSuiviDesTempsFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            // All seven listed codes get the same text. The default uses break instead of return,
            // but since nothing follows the switch, an unknown code still leaves szMessArg
            // unchanged.
            switch (szCodeEtat)
            {
                case "SuiviDesTempsDetailCollDosMisMil":
                case "SuiviDesTempsDetailDosCollGrp":
                case "SuiviDesTempsDetailDosGrpColl":
                case "SuiviDesTempsSyntheseColl":
                case "SuiviDesTempsDetailActColl":
                case "SuiviDesTempsSyntheseAct":
                case "SuiviDesTempsSyntheseDos":
                    szMessArg += ("Cet état permet d'éditer, avec une présentation mensuelle, ");
                    szMessArg += ("les données des temps saisis. Il est possible de choisir dans ");
                    szMessArg += ("l'onglet ");
                    szMessArg += ClassesDAO.Library.szEntourerChaineWithGuillemets("Lignes de production (I)");
                    szMessArg += (" la donnée éditée : heures, prix de revient, prix de vente.");
                    break;
                default:
                    break;
            }
        }

        // Aide sur les états balance de contrôle
        private void AfficherAideEtatsBalanceDeControleFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            // The intro sentence is appended before the switch, so even a code that is not listed
            // gets this one sentence of help.
            szMessArg += ("Cet état permet d'éditer une balance de contrôle. ");

            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                // The four balance layouts share one column list. Worked example of 'Ecart': if
                // 'Facture' is 1000 and 'Prix vente total' is 1200, the gap is 1000 - 1200 = -200.
                case "BalanceControleDetail":
                case "BalanceControleTotalDossMissMill":
                case "BalanceControleTotalGrpDossMissMill":
                case "BalanceControleRecapGrpFact":
                    szMessArg += ("Description des principales colonnes : \r\n");
                    szMessArg += ("+ 'Tps' : nombre d'heures saisies\r\n");
                    szMessArg += ("+ 'Frais mission' : FM / KM\r\n");
                    szMessArg += ("+ 'Frais deb. Bulletins Sais. cptable' : frais et débours / ");
                    szMessArg += ("bulletins de salaires / lignes de saisie comptable\r\n");
                    szMessArg += ("+ 'Prix vente total' : prix de vente des heures, des frais de mission, ");
                    szMessArg += ("des FD/BU/LI\r\n");
                    szMessArg += ("+ 'Facture' : montant facturé\r\n");
                    szMessArg += ("+ 'Ecart' : 'Facture' - 'Prix vente total'");
                    break;
                default:
                    break;
            }
        }

        // Aide sur les états grand livre
        private void AfficherAideEtatsGrandLivreFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                // The portrait and landscape general ledgers differ only in page layout, so they
                // share the same column description.
                case "GrandLivreGrdLivOrientationPortrait":
                case "GrandLivreGrdLivOrientationPaysage":
                    szMessArg += ("Cet état permet d'éditer un grand livre. ");
                    szMessArg += ("Description des principales colonnes : \r\n");
                    szMessArg += ("+ 'Frais mission' : FM / KM\r\n");
                    szMessArg += ("+ 'Frais débours, BU, LI' : frais et débours / ");
                    szMessArg += ("bulletins de salaires / lignes de saisie comptable\r\n");
                    szMessArg += ("+ 'Tps' : nombre d'heures saisies\r\n");
                    szMessArg += ("+ 'Prix vente total' : prix de vente des heures, des frais de mission, ");
                    szMessArg += ("des FD/BU/LI\r\n");
                    szMessArg += ("+ 'Facture' : montant facturé\r\n");
                    szMessArg += ("+ 'Ecart' : 'Facture' - 'Prix vente total'");
                    break;
                // The per-collaborator and per-mission totals use the same sentence and change
                // only the grouping word.
                case "GrandLivreTotalCollab":
                    szMessArg += ("Cet état affiche le total facturé, et le total prix de vente ");
                    szMessArg += ("par collaborateur, avec calcul de l'écart.");
                    break;
                case "GrandLivreTotalMission":
                    szMessArg += ("Cet état affiche le total facturé, et le total prix de vente ");
                    szMessArg += ("par mission, avec calcul de l'écart.");
                    break;
                // The two per-dossier ledgers share a description in which 'Ecart' is the invoiced
                // amount minus the production amount. For example, 800 invoiced against 1000 of
                // production gives -200.
                case "GrandLivreGrdLivDossierTempsFactures":
                case "GrandLivreGrdLivDossierTPFDFMKMFactures":
                    szMessArg += ("Cet état permet d'éditer un grand livre par dossier. ");
                    szMessArg += ("Description des principales colonnes : \r\n");
                    szMessArg += ("+ 'Nbre heures' : nombre d'heures saisies\r\n");
                    szMessArg += ("+ 'Montant production' : prix de vente des heures\r\n");
                    szMessArg += ("+ 'Montant Facturé' : montant facturé\r\n");
                    szMessArg += ("+ 'Ecart' : 'Montant Facture' - 'Montant production'");
                    break;
                // The PxVte and PxRev pairs share text, so the help does not say which valuation,
                // sales price or cost price, the report uses. The Sans and Avec Pptaire pairs
                // differ only in whether the gap is also given by owner dossier.
                case "GrandLivrePxVteTpsFraisFactSansPptaire":
                case "GrandLivrePxRevTpsFraisFactSansPptaire":
                    szMessArg += ("Cet état permet de comparer la valorisation à la facturation ");
                    szMessArg += ("et de dégager un écart par dossier.");
                    break;
                case "GrandLivrePxVteTpsFraisFactAvecPptaire":
                case "GrandLivrePxRevTpsFraisFactAvecPptaire":
                    szMessArg += ("Cet état permet de comparer la valorisation à la facturation ");
                    szMessArg += ("et de dégager un écart par dossier et dossier propriétaire.");
                    break;
                case "GrandLivrePxVteTpsFraisFactSynthese":
                case "GrandLivrePxRevTpsFraisFactSynthese":
                    szMessArg += ("Cet état calcule, sur deux périodes (année n et n-1), les heures, ");
                    szMessArg += ("la valorisation des ");
                    szMessArg += ("heures, les FM/KM/FD, le montant facturé soustrait des EC/AN.");
                    break;
                default:
                    break;
            }
        }

        // Aide sur les états comparatif honoraires facturables et temps budgetés
        private void AfficherAideEtatsComparatifHonorTpsBudgetesFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            // All seven groupings get the same help. Worked example of 'Taux moyen/heure': 6000 of
            // billable fees over 50 budgeted hours gives 6000 / 50 = 120 per hour.
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                case "ComparHonorTpsPriberelExpComptSign":
                case "ComparHonorTpsPriberelRspDossier":
                case "ComparHonorTpsPriberelRspMission":
                case "ComparHonorTpsPriberelCollabMission":
                case "ComparHonorTpsPriberelRspMissColl":
                case "ComparHonorTpsPriberelRspDosRspMisColl":
                case "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl":
                    szMessArg += ("Cet état permet de connaître par dossier, les honoraires facturables, ");
                    szMessArg += ("les temps budgétés, le taux moyen par heure budgétée. Pour pouvoir ");
                    szMessArg += ("exploiter cet état, il est nécessaire d'avoir le module ");
                    szMessArg += ("budgets des temps et plannings. ");
                    szMessArg += ("Description des principales colonnes : \r\n");
                    szMessArg += ("+ 'Honoraires facturables' : honoraires prévus dans le plan ");
                    szMessArg += ("de facturation des missions pour les règles AC/FO/ACFO/ACBU/ACLI\r\n");
                    szMessArg += ("+ 'Temps budgétés' : heures budgétées sur les missions\r\n");
                    szMessArg += ("+ 'Taux moyen/heure' : ratio 'Honoraires facturables' / 'Temps budgétés'");
                    break;
                default:
                    return;
            }
        }

        // Aide sur les états comparatif honoraires gestion du cabinet / budget
        private void AfficherAideEtatsComparatifHonorGestCabBudgetFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                // The detailed report adds a second sentence about the signing chartered
                // accountant, and the recap report has a single sentence with different break
                // levels.
                case "ComparGestCabPriberelEtatDetailleProduction":
                    szMessArg += ("Cet état permet de suivre par entité, responsable de dossier, ");
                    szMessArg += ("et dossier, la production, la facturation et le budget.");
                    szMessArg += ("L'expert comptable signataire y est également affiché.");
                    break;
                case "ComparGestCabPriberelEtatRecapProduction":
                    szMessArg += ("Cet état permet de suivre par entité, groupe de facturation, ");
                    szMessArg += ("et responsable dossier, la production, la facturation et le budget.");
                    break;
                default:
                    break;
            }

            // This is placed after the switch, so the explanation of budget valuation modes is
            // added after two line breaks for every code, including codes the switch does not
            // list.
            szMessArg += ("\r\n\r\n" + this.szAideOnValorisationBudgetsFrm());
        }

        // Aide sur les états portefeuille clients
        private void AfficherAideEtatsEtatPortefeuilleClientFrm(ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg, ref string szMessArg)
        {
            string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;

            switch (szCodeEtat)
            {
                // All seven portfolio groupings share one long column list, one line per column,
                // each starting with " + ". The last entry ('Bilan') ends without CRLF.
                case "EtatPortefClientExpComptSign":
                case "EtatPortefClientRspDoss":
                case "EtatPortefClientRspMiss":
                case "EtatPortefClientCollMiss":
                case "EtatPortefClientRspMissCollMiss":
                case "EtatPortefClientRspDosRspMisCollMis":
                case "EtatPortefClientExpComptSignRspDosRspMisCollMis":
                    szMessArg += ("Cet état permet de recenser les dossiers dans un portefeuille. ");
                    szMessArg += ("Pouvoir exploiter cet état, il est nécessaire ");
                    szMessArg += ("d'avoir le module budgets des temps et plannings.\r\n");
                    szMessArg += ("Description des principales colonnes : \r\n");
                    szMessArg += (" + 'N° code dossier' : code informatique du dossier.\r\n");
                    szMessArg += (" + 'Dossier' : nom du dossier du répertoire identification du DP.\r\n");
                    szMessArg += (" + 'Resp' : nom de l’expert comptable signataire.\r\n");
                    szMessArg += (" + 'Coll ST' : nom du collaborateur désigné sur la mission en gestion cabinet.\r\n");
                    szMessArg += (" + 'Mode Reglt' : mode de règlement renseigné dans le répertoire ");
                    szMessArg += ("'Règlement des factures' du tiroir 'Caractéristiques de facturation' ");
                    szMessArg += ("dans le dossier permanent.\r\n");
                    szMessArg += (" + 'Temps théor.' : heures budgétés sur les missions du dossier ");
                    szMessArg += ("au niveau du pavé budget.\r\n");
                    szMessArg += (" + 'Honoraires' : honoraires prévus dans les plans de facturation ");
                    szMessArg += ("des missions ayant les règles AC/FO/ACFO/ACBU/ACLI (hors honoraires ");
                    szMessArg += ("des missions de type juridique).\r\n");
                    szMessArg += (" + 'Heures prévues ST' : nombre d'heures renseigné dans la zone ");
                    szMessArg += ("'Nbre heures prévues' du tiroir 'Etat portefeuille client' dans le ");
                    szMessArg += ("dossier permanent.\r\n");
                    szMessArg += (" + 'Forme juridique' : forme juridique du dossier.\r\n");
                    szMessArg += (" + 'Régime fiscal' : régime fiscal du dossier.\r\n");
                    szMessArg += (" + 'OGA' : nom du CGA ou de l’AGA du dossier.\r\n");
                    szMessArg += (" + 'Jurid. externe' : nom indiqué dans le répertoire Juridique Externe.\r\n");
                    szMessArg += (" + 'Jurid. interne' : honoraires prévus dans les plans de facturation ");
                    szMessArg += ("des missions typées juridique pour les règles AC/FO/ACFO/ACBU/ACLI.\r\n");
                    szMessArg += (" + 'Tenue compl.' : périodicité de la tenue complète du dossier.\r\n");
                    szMessArg += (" + 'Charges sociales' : périodicité des charges sociales du dossier.\r\n");
                    szMessArg += (" + 'TVA' : périodicité de la TVA du dossier.\r\n");
                    szMessArg += (" + 'IS' : indique si le dossier est soumis à l’IS.\r\n");
                    szMessArg += (" + 'Nb Sit.' : indique le nombre de situation pour le dossier.\r\n");
                    szMessArg += (" + 'Bilan' : indique la date de clôture du dernier exercice ");
                    szMessArg += ("comptable du dossier.");
                    break;
                // This synthesis code gets a single paragraph without a column list.
                case "EtatPortefClientSynthesePriberelProdCADossier":
                    szMessArg += ("Cet état permet de récapituler par mission millésimée, les heures ");
                    szMessArg += ("et leurs valorisations budgétées sur les missions, les heures ");
                    szMessArg += ("et leurs valorisations réalisées (saisie des temps) et le ");
                    szMessArg += ("montant facturé. Le CA par mission est également réparti de ");
                    szMessArg += ("façon synthétique par règle de facturation.");
                    break;
                case "EtatAvancementMissions":
                    // The help for this report is not written here. It is the string returned by
                    // EtatFactu01.szRenvAideForEtatAvancementMission, appended as is.
                    szMessArg += ClassesDAO.EtatFactu01.szRenvAideForEtatAvancementMission();
                    break;
                // This describes the per-mission instalment plan, with its four columns listed one
                // per line. The 'Etat' entry ends without CRLF.
                case "EtatPortefClientPlanFactDossMiss":
                    szMessArg += ("Cet état permet de récapituler par mission le plan d’acompte du ");
                    szMessArg += ("client en indiquant si une facture a été générée ou non.\r\n");
                    szMessArg += ("Description des principales colonnes : \r\n");
                    szMessArg += (" + 'Plan d'acompte' : libellé de l'acompte\r\n");
                    szMessArg += (" + 'Date' : date de l’acompte.\r\n");
                    szMessArg += (" + 'Montant' : montant de l’acompte.\r\n");
                    szMessArg += (" + 'Etat' : indique si l’acompte a généré ou non une facture.");
                    break;
                // The default breaks rather than returns, and nothing follows the switch, so an
                // unknown code adds no text here.
                default:
                    break;
            }
        }
    }
}
