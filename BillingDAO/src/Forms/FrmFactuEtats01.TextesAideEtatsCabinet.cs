/*
 * Builds the French help text shown for a selected report on the billing reports form. Four
 * methods each read the report code from strGestionEtatFactuArg.szCodeEtat, switch on it, and
 * append a description to szMessArg, which is passed by ref so the caller receives the text. The
 * methods cover four report families: revenue comparisons, firm-wide reports, client file lists
 * and labels, and activity and event summaries. Only the firm-wide method reads form state: the
 * current captions of the start and end date labels and of tabPageAutre are quoted into its text.
 * None of the methods clears szMessArg, so the caller chooses the starting text and can chain
 * several of them.
 */
#pragma warning disable IDE1006 // Styles d'affectation de noms

using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : Form
    {
        /// <summary>
        /// Appends the help for the revenue comparison reports. It changes only szMessArg, and a
        /// code outside its cases leaves the text exactly as the caller passed it. Because C#
        /// concatenation treats a null string as empty, a null szMessArg still ends up holding the
        /// appended text.
        /// </summary>
        private void AfficherAideEtatsEtatComparatifCAEntreEntiteFrm(
            ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg,
            ref string szMessArg)
        {
            // Shared closing sentence, built before the switch so both month-by-month families end
            // with identical wording. It is built on every call, even when the code selects a case
            // that does not use it.
            string szMessCATotalise = "Ce chiffre d’affaires est ensuite totalisé pour être comparé à ";
            szMessCATotalise += "la période de référence et faire apparaître son évolution en ";
            szMessCATotalise += "pourcentage.";

            // A C# string switch compares by exact ordinal value, so the code must match a case
            // label character for character, including case, or the default branch is taken.
            switch (strGestionEtatFactuArg.szCodeEtat)
            {
                // Output is three blocks: the purpose, the fields to fill in, and what is
                // computed. Each of the first two ends with "\r\n\r\n", which leaves a blank line
                // before the next block.
                case "ComparCAEntreEntite":
                    {
                        szMessArg += "Cet état permet d’effectuer une comparaison entre entités à partir ";
                        szMessArg += "d'un identifiant renseigné au préalable sur les groupes de ";
                        szMessArg += "facturation en Gestion Cabinet : zone 'Identif. comparatif grp ";
                        szMessArg += "facturation'. Cette zone permet de mettre un identifiant pour le ";
                        szMessArg += "groupe de facturation sélectionné afin d’effectuer une ";
                        szMessArg += "comparaison à un autre groupe de facturation ayant le même ";
                        szMessArg += "identifiant de comparaison. \r\n\r\n";

                        szMessArg += "Zones à renseigner : " + "\r\n";
                        szMessArg += "Choisir les entités à comparer : entité 1, Entité 2." + "\r\n";
                        szMessArg += "Période n : définir une date de début et une date de fin pour ";
                        szMessArg += "la période à comparer à la période de référence :" + "\r\n";
                        szMessArg += "Période (n-1) : définir une date de début et une date de fin pour ";
                        szMessArg += "la période de référence :" + "\r\n\r\n";

                        szMessArg += "Cet état compare le chiffre d’affaires (total HT facturé) de la ";
                        szMessArg += "période N à celui de la période N-1, par responsable dossier et ";
                        szMessArg += "par groupe de facturation, pour une entité ou cumulé de deux entités. ";
                        szMessArg += "A partir de cette comparaison, des écarts sur chiffre d’affaires sont ";
                        szMessArg += "calculés en euros et en pourcentage.";

                        break;
                    }

                // The euro and thousand-euro variants share one case, so the help text does not
                // say which unit the report uses. The text adds the grouping levels and then the
                // shared closing sentence from szMessCATotalise.
                case "ComparCADetailMoisExpCompSignEntRspDosDossEuros":
                case "ComparCADetailMoisExpCompSignEntRspDosDossKEuros":
                    {
                        szMessArg += "Cet état permet de suivre le chiffre d’affaires réalisé ";
                        szMessArg += "(total HT facturé) mois par mois, par expert comptable signataire, ";
                        szMessArg += "entité, responsable dossier, dossier. ";
                        szMessArg += szMessCATotalise;

                        break;
                    }

                // Same pattern as the case above: both unit variants share the text, and only the
                // grouping levels differ (entity, billing group, file manager).
                case "ComparCADetailMoisCabinetGrpRspDossEuros":
                case "ComparCADetailMoisCabinetGrpRspDossKEuros":
                    {
                        szMessArg += "Cet état permet de suivre le chiffre d’affaires réalisé ";
                        szMessArg += "(total HT facturé) mois par mois, par entité, groupe de facturation, ";
                        szMessArg += "responsable dossier. ";
                        szMessArg += szMessCATotalise;

                        break;
                    }

                // The three spreadsheet export cases list one column per line, each starting with
                // " + ". Here the last column line has no trailing "\r\n", so anything the caller
                // appends afterwards continues on that same line.
                case "ComparCAExcelCADossVersFacturesXls":
                    {
                        szMessArg += "Cet état un fichier 'Factures.Xls' au format Microsoft Excel." + "\r\n";
                        szMessArg += "Description des colonnes :" + "\r\n";
                        szMessArg += " + 'BREAKLVL' : mis par défaut à 1" + "\r\n";
                        szMessArg += " + 'OVERFLOW' : vide par défaut" + "\r\n";
                        szMessArg += " + 'GTMDOS' : code dossier" + "\r\n";
                        szMessArg += " + 'GTMMF01' : montant HT facturé par dossier";

                        break;
                    }

                // Same layout as the export above, with BREAKLVL documented as 3 instead of 1 and
                // more columns. Again the last line has no trailing line break.
                case "ComparCAExcelCAMoisDossVersCAFactureXls":
                    {
                        szMessArg += "Cet état un fichier 'CAFacture.Xls' au format Microsoft Excel." + "\r\n";
                        szMessArg += "Description des colonnes :" + "\r\n";
                        szMessArg += " + 'BREAKLVL' : mis par défaut à 3" + "\r\n";
                        szMessArg += " + 'OVERFLOW' : vide par défaut" + "\r\n";
                        szMessArg += " + 'RUPTCOLL' : code du responsable dossier" + "\r\n";
                        szMessArg += " + 'PERIODE' : période au format aa+mm" + "\r\n";
                        szMessArg += " + 'FADOSR' : code dossier" + "\r\n";
                        szMessArg += " + 'DNOM' : nom ou Raison sociale du dossier" + "\r\n";
                        szMessArg += " + 'FAMTHT01' : montant HT facturé par mois/dossier";

                        break;
                    }

                // Unlike the two other exports, every column line here ends with "\r\n", including
                // the last. The text therefore always finishes with a line break.
                case "ComparCAExcelEnCoursDossCollVersEnCoursXls":
                    {
                        szMessArg += "Cet état un fichier 'EnCours.xls' au format Microsoft Excel." + "\r\n";
                        szMessArg += "Description des colonnes :" + "\r\n";
                        szMessArg += " + 'BREAKLVL' : mis par défaut à 1" + "\r\n";
                        szMessArg += " + 'OVERFLOW' : vide par défaut" + "\r\n";
                        szMessArg += " + 'CODECAB' : code du responsable dossier" + "\r\n";
                        szMessArg += " + 'GTVDOS' : code dossier" + "\r\n";
                        szMessArg += " + 'GTVCOL' : code du collaborateur concerné par la saisie de temps" + "\r\n";
                        szMessArg += " + 'DNOM' : nom ou Raison sociale du dossier" + "\r\n";
                        szMessArg += " + 'GTVHEU01' : nombre d’heures saisies sur le dossier" + "\r\n";
                        // One column description is split over two statements. Only the first half
                        // ends without a line break, so the two halves read as one line.
                        szMessArg += " + 'GTVMVT01' : nombre d’heures saisies sur le dossier, valorisés ";
                        szMessArg += "au prix de vente" + "\r\n";
                        szMessArg += " + 'GTVMKM01' : frais de missions et indemnités kilométriques valorisés" + "\r\n";
                        szMessArg += " + 'GTVMDB01' : frais et débours valorisé au prix de vente, ou ";
                        szMessArg += "valorisé au prix de revient si la case PRFO est cochée." + "\r\n";

                        break;
                    }

                // An unrecognised code appends nothing.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Appends the help for the firm-wide reports (missions, accounting, collaborators,
        /// invoices, production). Four reusable fragments are built first and then combined per
        /// case. A code outside the listed cases appends nothing, but the fragments are still
        /// built, so the label and tab captions are read on every call.
        /// </summary>
        private void AfficherAideEtatsEtatsCabinetFrm(
            ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg,
            ref string szMessArg)
        {
            // This fragment deliberately ends mid-sentence with "prix de ". The two
            // time-and-expense cases finish it: adding "revient." gives "...le prix de revient."
            // and adding "vente." gives "...le prix de vente.".
            string szMessTempsFraisSaisis = "Cet état affiche les temps et frais de mission saisis, ";
            szMessTempsFraisSaisis += "avec une rupture par dossier, mission, collaborateur. ";
            szMessTempsFraisSaisis += "Il présente le nombre d'heures, et le prix de ";

            // Declared here but assigned only below, once the tab caption it quotes is available.
            string szMessage01;

            // Starts with a space because it is appended directly after a report noun. For
            // example, "Cet état affiche la balance agée" plus this fragment reads "...balance
            // agée par entité et compte client...". It ends with "\r\n", so whatever follows
            // starts on a new line.
            string szMessUneEntiteUnClient = " par entité et compte client. Pour que le client soit sélectionné, ";
            szMessUneEntiteUnClient += "il faut qu'il ait au moins une mission sur l'entité. ";
            szMessUneEntiteUnClient += "La date fin d'édition est définie par la zone ";
            // Quotes the end-date label's current Text, so the help names whatever caption the
            // control shows at call time. Strings.Space(1) adds exactly one space before the next
            // sentence.
            szMessUneEntiteUnClient += ClassesDAO.Library.szEntourerChaineWithApostrophes(
                this.lblTxtDateFin01Princip.Text) + "." + Strings.Space(1);
            szMessUneEntiteUnClient += "Si cette date n'est pas définie, ce sera la date du jour ";
            szMessUneEntiteUnClient += "qui sera prise en compte. C'est cette date qui est utilisée pour ";
            szMessUneEntiteUnClient += "rechercher l'exercice comptable de l'entité." + "\r\n";

            // Appended last by the accounting cases, either after a line break or after a blank
            // line.
            string szMessRechercheDonneesComptables = "Cet état exploite les données comptables exportées dans la base SQL.";

            // Uses tabPageAutre.Text rather than a literal, so the help follows the tab's
            // displayed caption.
            szMessage01 = "L'onglet " + ClassesDAO.Library.szEntourerChaineWithApostrophes(this.tabPageAutre.Text);
            szMessage01 += " permet de modifier les paramètres de l'état.";

            // This tab name is a fixed literal, unlike szMessage01, so a change to that tab's
            // caption does not show up here. The fragment has no trailing line break.
            string szMessageGestionFact = "L'onglet " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Factures (II)");
            szMessageGestionFact += " permet de filtrer les factures en fonction de leur état et de ";
            szMessageGestionFact += "leur origine (";
            szMessageGestionFact += ClassesDAO.Library.szEntourerChaineWithApostrophes(
                "Saisie des reprises d'à nouveaux : reprise des factures");
            szMessageGestionFact += ").";

            switch (strGestionEtatFactuArg.szCodeEtat)
            {
                case "EtatsCabinetMILListeMissions":
                    {
                        szMessArg += "Cet état affiche la liste des missions, avec ses identifiants : ";
                        szMessArg += "entité, groupe de facturation, dossier, libellé de mission, ";
                        szMessArg += "millésime.";

                        break;
                    }

                case "MILListeMissionsEntGrp":
                    {
                        szMessArg += "Cet état affiche la liste des missions, avec une rupture par ";
                        szMessArg += "entité et groupe de facturation. Il présente le code dossier et ";
                        szMessArg += "nom de dossier, le code et libellé de mission, le millésime.";

                        break;
                    }

                // Both fiche-mission codes share one description.
                case "EtatsCabinetMISFicheMission2":
                case "EtatsCabinetMISFicheMission":
                    {
                        szMessArg += "Cet état affiche les missions, sous forme de fiche. Les données ";
                        szMessArg += "d'entête présentent les identifiants de la mission, et quelques ";
                        szMessArg += "informations supplémentaires. Le plan de facturation est présenté ";
                        szMessArg += "sous forme de tableau.";

                        break;
                    }

                // Output order: the report name plus the entity/client fragment (which ends with a
                // line break), then the accounting-data sentence and a line break, then the note
                // that zero-total client accounts still appear in the spreadsheet export.
                case "EtatsCabinetCPTABalanceAgeeClient":
                    {
                        szMessArg += "Cet état affiche la balance agée" + szMessUneEntiteUnClient;
                        szMessArg += szMessRechercheDonneesComptables + "\r\n";
                        szMessArg += "Dans l'export Excel, les comptes client seront présents dans le ";
                        szMessArg += "fichier Excel, même si le montant total est égal à zéro.";

                        break;
                    }

                // Output order: the report name plus the entity/client fragment, then the
                // other-parameters tab hint followed by a blank line, then the accounting-data
                // sentence with no trailing break.
                case "EtatsCabinetCPTAGrandLivreClient":
                    {
                        szMessArg += "Cet état affiche le grand livre client" + szMessUneEntiteUnClient;

                        szMessArg += szMessage01 + "\r\n\r\n";
                        szMessArg += szMessRechercheDonneesComptables;

                        break;
                    }

                // The longest case. It builds three paragraphs: how invoices are found by date,
                // how accounting lines are matched to an invoice, and which invoices are excluded.
                // After the exclusions it adds the tab hint and a blank line, then the data-source
                // sentence.
                case "EtatsCabinetCPTAComparaisonFacturationComptabilite":
                    {
                        szMessArg += "Cet état compare le montant facturé au montant comptabilisé. ";
                        szMessArg += "Les factures comptabilisées sont recherchées en fonction ";
                        szMessArg += "des dates saisies dans ";
                        // The end-date label is quoted before the start-date label, and again in
                        // the next sentence. All three quotes read the captions live from the
                        // form.
                        szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes(this.lblTxtDateFin01Princip.Text);
                        szMessArg += " et ";
                        szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes(this.lblTxtDateDebut01Princip.Text);
                        szMessArg += "." + Strings.Space(1);
                        szMessArg += "Si aucune date n'est saisie dans ";
                        szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes(this.lblTxtDateFin01Princip.Text);
                        szMessArg += ", la recherche des factures sera fera sur le mois courant. \r\n";

                        szMessArg += "Pour une facture, la recherche des lignes comptables se fait ";
                        szMessArg += "en fonction du numéro de la facture, du compte client ";
                        szMessArg += "défini sur la facture (ou celui affecté au dossier et à l'entité, ";
                        szMessArg += "ou celui saisi dans le dossier permanent). La date des lignes ";
                        szMessArg += "comptables doit être comprise dans le mois de la facture. ";
                        szMessArg += "Le code journal sera celui défini sur la facture, ou à défaut, sur ";
                        szMessArg += "le groupe de facturation, ou à défaut, ";
                        // "Ve" is the last fallback for the journal code. Per the text, it is
                        // followed by whatever precedes the last 7 characters of the invoice
                        // number.
                        szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes("Ve");
                        szMessArg += " plus les x premiers caractères du numéro de facture (les caractères ";
                        // Two line breaks in a row end the matching paragraph with a blank line
                        // before the selection rules.
                        szMessArg += "qui sont à gauche des 7 derniers)." + "\r\n"+ "\r\n";

                        szMessArg += "Seules les factures ayant leurs données calculées sont prises en compte. ";
                        szMessArg += "Les factures issues de ";
                        szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes("Saisie des reprises d'à nouveaux : reprise des factures");
                        szMessArg += " sont exclues de la sélection. ";

                        szMessArg += szMessage01 + "\r\n\r\n";
                        szMessArg += szMessRechercheDonneesComptables;

                        break;
                    }

                // A single fixed description with no shared fragment.
                case "EtatsCabinetCOLLPrixCollaborateurs":
                    {
                        szMessArg += "Cet état affiche la liste des prix collaborateurs, ou encore ";
                        szMessArg += "les éléments servant à valoriser les lignes de temps, si le mode ";
                        szMessArg += "de valorisation de la mission est 'par collaborateur', et les ";
                        szMessArg += "budgets des temps des missions.";

                        break;
                    }

                // Ends with the invoice-filter tab fragment. Because that fragment has no trailing
                // break, the text stops right after its closing ").".
                case "EtatsCabinetFACTListeFacturesSynthetique":
                    {
                        szMessArg += "Cet état affiche la liste des factures, avec la date de facture, ";
                        szMessArg += "le nom du dossier, le compte client, le libellé de la première ";
                        szMessArg += "ligne de facture, le numéro de facture (ou son état), les montants ";
                        szMessArg += "(HT, TVA et TTC). Si la colonne 'Repr. AN' contient 'AN', la facture ";
                        szMessArg += "est issue de ";
                        szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes("Saisie des reprises d'à nouveaux : reprise des factures");
                        szMessArg += ". Une rupture est faite sur l'entité et le groupe de facturation. ";
                        szMessArg += szMessageGestionFact;
                        
                        break;
                    }

                // Same ending as the synthetic list. Only the grouping levels differ, with an
                // extra break on the invoice itself.
                case "EtatsCabinetFACTListeFacturesDetaille":
                    {
                        szMessArg += "Cet état affiche la liste des factures, avec le détail des ";
                        szMessArg += "lignes de facture. ";
                        szMessArg += "Une rupture est faite sur l'entité, le groupe de facturation, ";
                        szMessArg += "et la facture. ";
                        szMessArg += szMessageGestionFact;

                        break;
                    }

                // From here on, each production case appends one or two fixed sentences and uses
                // no fragment. The two exceptions are the time-and-expense cases further down.
                case "EtatsCabinetPRDANouveaux":
                    {
                        szMessArg += "Cet état affiche les à nouveaux (AN) des missions, avec une rupture ";
                        szMessArg += "par entité et dossier.";

                        break;
                    }

                case "EtatsCabinetPRDActivitesSaisieDesTemps":
                    {
                        szMessArg += "Cet état affiche la liste des activités, avec le code et libellé ";
                        szMessArg += "de l'activité, la famille.";

                        break;
                    }

                // The sentence ends with a trailing space, and nothing in this method follows it.
                case "EtatsCabinetPRDCAPxVtebudgeteSurDossiers":
                    {
                        szMessArg += "Cet état affiche le montant facturé sur chaque dossier, avec ";
                        szMessArg += "le prix de vente budgété sur le dossier (donnée du dossier permanent). ";
                        szMessArg += "Un % du total facturé est calculé pour chaque dossier. ";

                        break;
                    }

                case "EtatsCabinetPRDCAParDossier":
                    {
                        szMessArg += "Cet état affiche le montant facturé sur chaque dossier. ";
                        szMessArg += "Un % du total facturé est calculé pour chaque dossier. ";

                        break;
                    }

                // Compare this with the next case: this variant also describes the sale price of
                // hours and the billed amount, while the next one covers hours only.
                case "EtatsCabinetPRDDeclarationActiviteCAC":
                    {
                        szMessArg += "Cet état affiche le nombre d'heures saisies, le prix de vente des heures, ";
                        szMessArg += "et le montant facturé, avec une rupture par dossier, et collaborateur.";

                        break;
                    }

                case "EtatsCabinetPRDDeclarationActiviteCAC2":
                    {
                        szMessArg += "Cet état affiche le nombre d'heures saisies, ";
                        szMessArg += "avec une rupture par dossier, et collaborateur.";

                        break;
                    }

                // The four billed and unbilled cases come in pairs. Within each pair, only the
                // order of the last two grouping levels differs: file then mission, or mission
                // then file.
                case "EtatsCabinetPRDElementsFacturationDossier":
                    {
                        szMessArg += "Cet état affiche les éléments de facturation, ";
                        szMessArg += "avec une rupture par entité, groupe de facturation, dossier, mission.";

                        break;
                    }

                case "EtatsCabinetPRDElementsFacturationMission":
                    {
                        szMessArg += "Cet état affiche les éléments de facturation, ";
                        szMessArg += "avec une rupture par entité, groupe de facturation, mission, dossier.";

                        break;
                    }

                case "EtatsCabinetPRDElementsNonFacturesDossier":
                    {
                        szMessArg += "Cet état affiche les éléments non facturés, ";
                        szMessArg += "avec une rupture par entité, groupe de facturation, dossier, mission.";

                        break;
                    }

                case "EtatsCabinetPRDElementsNonFacturesMission":
                    {
                        szMessArg += "Cet état affiche les éléments non facturés, ";
                        szMessArg += "avec une rupture par entité, groupe de facturation, mission, dossier.";

                        break;
                    }

                case "EtatsCabinetPRDFraisDeMission":
                    {
                        szMessArg += "Cet état affiche les frais de mission (données FM/KM).";

                        break;
                    }

                // Names the production-lines tab with a fixed literal, in the same way as the
                // invoice-filter fragment.
                case "EtatsCabinetPRDListeEnCoursRepriseAN":
                    {
                        szMessArg += "Cet état affiche les en-cours et reprises d'à nouveaux. ";
                        szMessArg += "L'onglet ";
                        szMessArg += ClassesDAO.Library.szEntourerChaineWithApostrophes("Lignes de production (II)");
                        szMessArg += " permet de filtrer les lignes de production en fonction de leur ";
                        szMessArg += "origine.";

                        break;
                    }

                // Completes szMessTempsFraisSaisis so the last sentence ends with "prix de
                // revient.".
                case "EtatsCabinetPRDTempsDossierPxRevient":
                    {
                        szMessArg += szMessTempsFraisSaisis + "revient.";

                        break;
                    }

                // Completes szMessTempsFraisSaisis so the last sentence ends with "prix de
                // vente.".
                case "EtatsCabinetPRDTempsDossierPxVente":
                    {
                        szMessArg += szMessTempsFraisSaisis + "vente.";

                        break;
                    }

                case "EtatsCabinetPRDTempsDossierNbreHeures":
                    {
                        szMessArg += "Cet état affiche la synthèse nombre d'heures saisies, ";
                        szMessArg += "avec une rupture par collaborateur, mois, jour, ";
                        szMessArg += "dossier, mission, millésime.";

                        break;
                    }

                // Per the text, the month shown is taken from the period's start date.
                case "EtatsCabinetPRDTotauxHebdomadaires":
                    {

                        szMessArg += "Cet état affiche, semaine par semaine, sur un mois, ";
                        szMessArg += "le nombre d'heures saisies par collaborateur. ";
                        szMessArg += "Le mois est défini par la date début de la période. ";

                        break;
                    }

                // An unrecognised code appends nothing, although the fragments above were still
                // built.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Appends the help for the client file reports, including the label layouts. An opening
        /// phrase is appended before the switch, each case continues or follows it, and a closing
        /// sentence about the permanent-file source is added afterwards unless the case turned it
        /// off. An unrecognised code therefore still gets the opening phrase and the closing
        /// sentence.
        /// </summary>
        private void AfficherAideEtatsCategorieDossiersFrm(
            ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg,
            ref string szMessArg)
        {
            // Starts as true, so every code, unknown ones included, ends with the permanent-file
            // sentence. Only the prospect and production cases set it to false.
            bool boMessDossPermanent = true;

            string szMessCarnetAdresse = "avec leur adresse, numéro de téléphone et fax.";
            // Shared by the two cases that list files lacking something (no mission, or no client
            // account). Each of them first appends its own qualifier ending in ", ".
            string szMessSansMission = "avec leur adresse, activité, date d'entrée et sortie.";

            string szMessClients = "avec la forme juridique, l'adresse, l'activité, le code APE, ";
            szMessClients += "les dates d'entrée et sortie.";

            // Starts with a space because it is appended directly after "prospects" or "en
            // production". For example: "...liste des dossiers prospects avec leurs missions...".
            string szMessCategDossProd = " avec leurs missions. Le montant des honoraires prévu et le nombre d'heures planifiées sur la lettre de mission, ainsi que la date de proposition de la lettre de mission sont affichés.";

            // Appended for every code before the switch. Each case's text is concatenated straight
            // after it, with no separator added here.
            szMessArg += "Cet état permet de générer une liste des dossiers ";

            switch (strGestionEtatFactuArg.szCodeEtat)
            {
                case "DossiersCarnetAdresse":
                    {
                        szMessArg += szMessCarnetAdresse;

                        break;
                    }

                case "DossiersSansMission":
                    {
                        szMessArg += "n'ayant pas de mission, ";
                        szMessArg += szMessSansMission;

                        break;
                    }

                case "DossiersSansCompteClient":
                    {
                        szMessArg += "n'ayant pas de compte client (donnée du dossier permanent), ";
                        szMessArg += szMessSansMission;

                        break;
                    }

                // Along with the production case, this is one of the only two cases that clear the
                // flag, so these two texts end without the permanent-file sentence.
                case "DossiersMissionsProspect":
                    {
                        szMessArg += "prospects" + szMessCategDossProd;
                        boMessDossPermanent = false;

                        break;
                    }

                case "DossiersMissionsProduction":
                    {
                        szMessArg += "en production" + szMessCategDossProd;
                        boMessDossPermanent = false;

                        break;
                    }

                case "DossiersListeGenerale":
                    {
                        szMessArg += "avec l'adresse, le statut fiscal, le régime fiscal, ";
                        szMessArg += "la forme juridique, la raison sociale, le responsable ";
                        szMessArg += "entreprise, le téléphone fixe, le fax, la date de clôture, ";
                        szMessArg += "le nombre de salariés. Si le dossier est archivé, cette ";
                        szMessArg += "information remonte sur l'état.";

                        break;
                    }

                case "DossiersTriesParCommune":
                    {
                        szMessArg += "avec leur adresse. La liste a une rupture par commune.";

                        break;
                    }

                case "DossiersTriesParDateCloture":
                    {
                        szMessArg += "avec le statut fiscal, le régime fiscal, la forme juridique. ";
                        szMessArg += "La liste a une rupture par date de clôture.";

                        break;
                    }

                case "DossiersEntreeSortieClients":
                    {
                        szMessArg += szMessClients;

                        break;
                    }

                case "DossiersTriParCategFiscale":
                    {
                        szMessArg += "avec la forme juridique, le numéro de siret, le code APE, ";
                        szMessArg += "la date de clôture.";

                        break;
                    }

                // The label cases lay out sizes as headings starting with ">" and values starting
                // with " + ", each on its own line. Each ends with a sentence that has no trailing
                // break, and the closing sentence then adds the blank line.
                case "DossiersEtiquette105x37":
                    {
                        szMessArg += "Cet état permet d'éditer des étiquettes au format AGIPA 119012, ";
                        szMessArg += "sur deux colonnes (8 étiquettes par colonne)." + "\r\n";
                        szMessArg += ">Taille de l'étiquette : " + "\r\n";
                        szMessArg += " + Largeur : 105 mm" + "\r\n";
                        szMessArg += " + Hauteur : 37 mm" + "\r\n";

                        szMessArg += "Auparavant, cet état s'appelait '105 x 37'.";

                        break;
                    }

                // Unlike the other label cases, the first two sentences here are joined with no
                // space between them. The margin block lists only the top and left margins.
                case "DossiersEtiquette610x270":
                    {
                        szMessArg += "Cet état permet d'éditer des étiquettes, sur une colonne ";
                        szMessArg += "(7 étiquettes dans la colonne).";
                        szMessArg += "L'adresse est encadrée. " + "\r\n";
                        szMessArg += ">Marges : " + "\r\n";
                        szMessArg += " + Haut : 2.6 cm" + "\r\n";
                        szMessArg += " + Gauche : 2.5 cm" + "\r\n";
                        szMessArg += ">Taille de l'étiquette : " + "\r\n";
                        szMessArg += " + Largeur : 6.1 cm" + "\r\n";
                        szMessArg += " + Hauteur : 2.7 cm" + "\r\n";
                        szMessArg += ">Intervalle entre deux étiquettes : 0.7 cm" + "\r\n";

                        szMessArg += "Auparavant, cet état s'appelait '640x339'.";

                        break;
                    }

                // Column and row gaps are listed separately. The row gap is given as 0 cm.
                case "DossiersEtiquette991x339":
                    {
                        szMessArg += "Cet état permet d'éditer des étiquettes, ";
                        szMessArg += "sur deux colonnes (8 étiquettes par colonne)." + "\r\n";
                        szMessArg += ">Marges : " + "\r\n";
                        szMessArg += " + Haut : 1.25 cm" + "\r\n";
                        szMessArg += " + Bas : 1.2 cm" + "\r\n";
                        szMessArg += " + Gauche : 4.9 mm" + "\r\n";
                        szMessArg += " + Droite : 4.9 mm" + "\r\n";
                        szMessArg += ">Taille de l'étiquette : " + "\r\n";
                        szMessArg += " + Largeur : 99.1 mm" + "\r\n";
                        szMessArg += " + Hauteur : 33.9 mm" + "\r\n";
                        szMessArg += ">Intervalle entre deux colonnes : 2,7 mm" + "\r\n";
                        szMessArg += ">Intervalle entre deux lignes : 0 cm" + "\r\n";

                        szMessArg += "Auparavant, cet état s'appelait '99 x 34'.";

                        break;
                    }

                // Same structure as the previous label case, with all four margins and both gaps
                // filled in.
                case "DossiersEtiquette889x270":
                    {
                        szMessArg += "Cet état permet d'éditer des étiquettes, ";
                        szMessArg += "sur deux colonnes (7 étiquettes par colonne). ";
                        szMessArg += "L'adresse est encadrée. " + "\r\n";
                        szMessArg += ">Marges : " + "\r\n";
                        szMessArg += " + Haut : 0.8 cm" + "\r\n";
                        szMessArg += " + Bas : 3.4 cm" + "\r\n";
                        szMessArg += " + Gauche : 0.58 cm" + "\r\n";
                        szMessArg += " + Droite : 1.81 cm" + "\r\n";
                        szMessArg += ">Taille de l'étiquette : " + "\r\n";
                        szMessArg += " + Largeur : 8.89 cm" + "\r\n";
                        szMessArg += " + Hauteur : 2.7 cm" + "\r\n";
                        szMessArg += ">Intervalle entre deux colonnes : 0.83 cm" + "\r\n";
                        szMessArg += ">Intervalle entre deux lignes : 1.09 cm" + "\r\n";

                        szMessArg += "Auparavant, cet état s'appelait '990x381'.";

                        break;
                    }

                // An unrecognised code adds nothing here, but the flag is still true, so the
                // closing sentence follows the opening phrase.
                default:
                    {
                        break;
                    }
            }

            // The two leading line breaks leave a blank line between the case text and the closing
            // sentence.
            if (boMessDossPermanent)
            {
                szMessArg += "\r\n\r\nLes données sont issues du dossier permanent.";
            }
        }

        /// <summary>
        /// Appends the help for the activity and event summaries. An introduction ending with a
        /// line break is always appended first. One of two column glossaries then follows,
        /// depending on the code, and an unrecognised code leaves only the introduction.
        /// </summary>
        private void AfficherAideEtatsCategorieEvtActFrm(
            ref ConstantsTypes.StruEtatsFactu strEtatsFactuArg,
            ref ConstantsTypes.StruGestionEtatFactu strGestionEtatFactuArg,
            ref string szMessArg)
        {
            // Unconditional, so even an unmatched code produces this introduction.
            szMessArg += "Cet état permet d’éditer une synthèse des activités et évènements, ";
            szMessArg += "saisies par le collaborateur dans Espace Expert." + "\r\n";

            switch (strGestionEtatFactuArg.szCodeEtat)
            {
                // Eight grouping variants share one glossary. It numbers planned activities (1),
                // satellite activities (2) and events (3), and the totals are named from these
                // numbers. For example, 'Total act + evts (1 + 2 + 3)' is the sum of all three
                // durations. Only the last column line has no trailing break.
                case "EvtActCumulCollActDoss":
                case "EvtActCumulCollDoss":
                case "EvtActDetailActColl":
                case "EvtActDetailActDoss":
                case "EvtActCumulActColl":
                case "EvtActCumulActDoss":
                case "EvtActDetailCollActDoss":
                case "EvtActDetailCollDoss":
                    {
                        szMessArg += "Description des principales colonnes : " + "\r\n";
                        szMessArg += " + 'Activités planifiées budgets détaillés (1)' : ";
                        szMessArg += "durée de l’activité issue du planning collaborateur (provenant ";
                        szMessArg += "des activités budgétées sur les missions)." + "\r\n";
                        szMessArg += " + 'Activités satellites (2)' : ";
                        szMessArg += "durée des activités hors production créées dans Espace Expert." + "\r\n";
                        szMessArg += " + 'Total activités (1 + 2)' : ";
                        szMessArg += "total des activités de production et hors production." + "\r\n";
                        szMessArg += " + 'Evènements (3)' : ";
                        szMessArg += "durée des évènements créés dans Espace Expert." + "\r\n";
                        szMessArg += " + 'Total act + evts (1 + 2 + 3)' : ";
                        szMessArg += "total des activités et des évènements." + "\r\n";
                        szMessArg += " + 'Total act + evts (1 + 2 + 3) Période n-1' : ";
                        szMessArg += "total des activités et des évènements de l’année précédente." + "\r\n";
                        szMessArg += " + 'Ecart en valeur absolue n/n-1' : ";
                        szMessArg += "écart, en durée, entre le total des activités et des évènements et ";
                        szMessArg += "le total des activités et des évènements de l'année précédente." + "\r\n";
                        szMessArg += " + 'Ecart en % n/n-1' : ";
                        szMessArg += "écart, en pourcentage, entre le total des activités et des évènements ";
                        szMessArg += "et le total des activités et des évènements de l'année précédente.";

                        break;
                    }

                // Uses its own numbering: activities are (1) and events are (2), so here the
                // totals read (1 + 2). It adds the two occurrence columns. The first of them has
                // no trailing "\r\n", so the text of the next column continues on the same line.
                case "EvtActSommeRegrptDossAct":
                    {
                        szMessArg += "Description des principales colonnes : " + "\r\n";
                        szMessArg += " + 'Activités (1)' : ";
                        szMessArg += "durée des activités hors production créées dans Espace Expert." + "\r\n";
                        szMessArg += " + 'Evènements (2)' : ";
                        szMessArg += "durée des évènements créés dans Espace Expert." + "\r\n";
                        szMessArg += " + 'Total act + evts (1 + 2)' : ";
                        szMessArg += "total des activités et des évènements." + "\r\n";
                        szMessArg += " + 'Total act + evts (1 + 2) Période n-1' : ";
                        szMessArg += "total des activités et des évènements de l’année précédente." + "\r\n";
                        szMessArg += " + 'Ecart en valeur absolue n/n-1' : ";
                        szMessArg += "écart, en durée, entre le total des activités et des évènements et ";
                        szMessArg += "le total des activités et des évènements de l'année précédente." + "\r\n";
                        szMessArg += " + 'Ecart en % n/n-1' : ";
                        szMessArg += "écart, en pourcentage, entre le total des activités et des évènements ";
                        szMessArg += "et le total des activités et des évènements de l'année précédente." + "\r\n";
                        szMessArg += " + 'Nbre occur.' : ";
                        szMessArg += "somme des occurences (saisies effectuées) sur la période sélectionnée.";
                        szMessArg += " + 'Nbre occur. Période n-1' : ";
                        szMessArg += "somme des occurences (saisies effectuées) de l’année précédente." + "\r\n";
                        // The sentence is appended after the last column line, so it ends the text
                        // with no trailing break.
                        szMessArg += "Les colonnes 'occurences' permettent de compter, par exemple, ";
                        szMessArg += "le nombre de courriers reçus d'un client, sur une période donnée.";

                        break;
                    }

                // An unrecognised code appends nothing beyond the introduction.
                default:
                    {
                        break;
                    }
            }
        }
    }
}
