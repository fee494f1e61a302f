/*
 * Shows the prompts and messages of the e-invoicing workflow through CoalaCommonDialog, using
 * fixed French texts. The class keeps no state. Each method opens at most one dialog and returns
 * the answer when it asks a question; notifications return nothing. Every yes/no question passes
 * false as its default answer. The invoice count prompt is parsed and clamped. Company selection
 * maps a label picked in a filtered list back to its company object. Each notification chooses
 * between an info, a warning or a stop box.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services.Models.EInvoicing;
using Environment = System.Environment;

namespace CalneLia.MireVan.Services
{
    internal class EInvoicingDialogBoxDisplayService : IEInvoicingDialogBoxDisplayService
    {
        /// <summary>
        /// Returns a count from 1 to 1000. Any answer that is not an integer falls back to 100, the
        /// value shown as the prefilled answer.
        /// </summary>
        public int AskNumberOfInvoicesToCreate()
        {
            const int maxTestInvoices = 1000;
            const int defaultTestInvoices = 100;

            // TryParse returns false for null, empty or non-numeric text, so each of those answers
            // takes the default path.
            if (!int.TryParse(
                    CoalaCommonDialog.Request_initialAnswer_($"Nombre de facture (max {maxTestInvoices}) ?", $"{defaultTestInvoices}"),
                    out var count))
            {
                return defaultTestInvoices;
            }

            // Clamp examples: "0" and "-3" give 1, "5000" gives 1000, and "250" stays 250.
            return Math.Max(1, Math.Min(count, maxTestInvoices));
        }

        public bool AskUserToConfirmInvoiceDeletion()
        {
            // This constant is passed as the dialog's default choice, so deletion is not the
            // preselected answer.
            const bool defaultIsYes = false;
            return CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la suppression de cette facture ?", "Confirmation", defaultIsYes);
        }

        public void NotifyUserNoAccountingForCompany(string companyCode, string companyName)
        {
            // Code and name are joined with a dash, so code "001" and name "Alpha" read "001 -
            // Alpha".
            CoalaCommonDialog.MessageInfo_($"Pas de comptabilité pour ce dossier {companyCode} - {companyName}");
        }

        public void NotifyUserToSelectInvoice()
        {
            CoalaCommonDialog.MessageInfo_("Veuillez sélectionner au moins une facture");
        }
        
        public void NotifyUserToSelectOnlyValidEntries()
        {
            CoalaCommonDialog.MessageInfo_("Veuillez sélectionner uniquement des écritures avec le statut \"Valide\"");
        }

        public void NotifyUserInvoiceNotFound(string invoiceId)
        {
            CoalaCommonDialog.MessageInfo_($"La facture ({invoiceId}) n'a pas été trouvée");
        }

        public void NotifyUserInvoiceHasBadStatusToBeConvertInEntry()
        {
            CoalaCommonDialog.MessageInfo_("La facture n'a pas les bons statuts pour être convertie en écriture.");
        }

        public void NotifyUserNoAccountingPeriodForInvoice(DateTime date)
        {
            // Only the date part is shown, in the current culture's short date pattern.
            CoalaCommonDialog.MessageInfo_($"Pas d'exercice comptable correspondant à la date de la facture ({date.ToShortDateString()}).");
        }

        public void NotifyUserCanNotWrite()
        {
            CoalaCommonDialog.MessageInfo_("Impossible d'écrire les données. Vérifiez les verrous.");
        }

        public EInvoicingCompany ChooseCompany(List<EInvoicingCompany> companies)
        {
            // Both lists are built in the same order as companies, so one index points to the same
            // company in each list.
            var libellesDossiers = companies.Select(c => c.Name).ToList();
            var codesDossiers = companies.Select(c => c.Code).ToList();

            // The filtered list editor returns the chosen label as an object, which is cast to
            // string. The cabinet entry point is passed as the owning editor.
            var result = (string)(object)EditeurDeListeFiltree.editeurDeListeFiltreeClass._List_title_from_(
                new CoalaCollection(libellesDossiers), "Dossiers :",
                (Editor)PointEntreeCabinetInstance.LePointEntreeCabinet);
            // A null or empty result means no label was chosen. In that case the method returns
            // null, and callers must handle a missing company.
            if (!string.IsNullOrEmpty(result))
            {
                // IndexOf returns the first match, so when two companies share a name the earlier
                // one in the list is returned.
                var index = libellesDossiers.IndexOf(result);
                var codeDossier = codesDossiers[index];
                return companies[index];   
            }

            return null;
        }

        public void NotifyUserUpdateEntryFailed()
        {
            CoalaCommonDialog.MessageStop_("Echec de mise à jour de l'écriture");
        }

        public void NotifyUserRecordEntriesSucceeded()
        {
            CoalaCommonDialog.MessageInfo_("Ecriture(s) comptabilisée(s) avec succès");
        }

        public void NotifyUserRecordEntriesFailed()
        {
            // The text tells the user the entries will be integrated later. This is a stop box,
            // while the partial failure below uses a warning box.
            CoalaCommonDialog.MessageStop_("La comptabilisation des écritures a échoué." + Environment.NewLine + "Les écritures seront intégrées ultérieurement dans votre comptabilité.");
        }

        public void NotifyUserRecordEntriesPartialSucceeded()
        {
            CoalaCommonDialog.MessageWarning_("Echec de comptabilisation de certaines écritures");
        }

        public void NotifyUserRecordEntryModelFailed()
        {
            CoalaCommonDialog.MessageWarning_("Echec d'enregistrement du modèle");
        }

        public bool AskUserToConfirmRecordInvoiceEntryModel()
        {
            const bool defaultResponseIsYes = false;
            // As with invoice deletion, false is passed as the default answer, because saving the
            // model affects this third party's later invoices in the company.
            return CoalaCommonDialog.ChoiceYesNo_("Ce modèle s'appliquera pour les prochaines factures de ce tiers pour ce dossier, confirmez-vous ce choix ?", "Confirmation", defaultResponseIsYes);
        }

        public void NotifyUserCreateInvoiceEntriesSucceeded()
        {
            CoalaCommonDialog.MessageInfo_("Ecriture(s) créée(s) avec succès");
        }

        public void NotifyUserCreateInvoiceEntriesFailed()
        {
            CoalaCommonDialog.MessageStop_("Echec de création des écritures");
        }

        public void NotifyUserCreateInvoiceEntriesPartialSucceeded()
        {
            CoalaCommonDialog.MessageWarning_("Echec de création de certaines écritures");
        }

        public void NotifyCreateNewAccountSucceeded(string accountCode)
        {
            CoalaCommonDialog.MessageWarning_($"Création du compte {accountCode} réalisée avec succès.");
        }

        public void NotifyCreateNewAccountFailed(string accountCode)
        {
            CoalaCommonDialog.MessageWarning_($"La création du compte {accountCode} a échoué.");
        }

        public void NotifyCreationAccountFailed()
        {
            CoalaCommonDialog.MessageWarning_("La création du compte a échoué.");
        }

        public void NotifyAlreadyAccountExists(string accountCode)
        {
            CoalaCommonDialog.MessageWarning_($"Le compte {accountCode} existe déjà.");
        }

        public void NotifyPeriodNotExists(DateTime date)
        {
            // string.Format uses the date's default formatting in the current culture, which
            // includes the time. NotifyUserNoAccountingPeriodForInvoice shows only the short date.
            CoalaCommonDialog.MessageWarning_(string.Format("La période pour la date {0} n'existe pas.", date));
        }

        public void NotifyPeriodIsReadOnly()
        {
            CoalaCommonDialog.MessageWarning_("La période est en lecture seule.");
        }

        public void NotifyPeriodIsLocked(string blockingUser, bool isReadOnly)
        {
            // isReadOnly takes precedence: when it is true, the locked-accounting text is shown
            // and blockingUser is not used.
            if (isReadOnly)
                CoalaCommonDialog.MessageWarning_("La création du compte est impossible. La comptabilité est verrouillée.");
            else
                CoalaCommonDialog.MessageWarning_($"La création du compte est impossible. La comptabilité est bloquée par {blockingUser}.");
        }

        public void NotifyAccountCodeTooLong(string accountCode)
        {
            CoalaCommonDialog.MessageWarning_($"Le code du compte {accountCode} est trop long.");
        }

        public void NotifyAccountAlphanumericAccountCreation(string accountCode)
        {
            CoalaCommonDialog.MessageWarning_($"Le code du compte {accountCode} ne respecte pas la syntaxe.");
        }

        public void NotifyUserInvoiceEntryInvalidOperation(int operationCode)
        {
            string message;
            // Codes 1, 2 and 3 each refuse a deletion and name the line type that must remain:
            // TTC, HT or VAT.
            switch (operationCode)
            {
                case 1:
                    message = "Suppression impossible, il faut au moins une ligne de type TTC.";
                    break;

                case 2:
                    message = "Suppression impossible, il faut au moins une ligne de type HT.";
                    break;

                case 3:
                    message = "Suppression impossible, il faut au moins une ligne de type TVA pour cette facture.";
                    break;
                
                // Any other code, such as 0 or 4, leaves the message empty.
                default:
                    message = string.Empty;
                    break;
            }

            // An empty message means unknown codes open no dialog at all.
            if (!string.IsNullOrEmpty(message))
            {
                CoalaCommonDialog.MessageStop_(message);
            }
        }

        public void NotifyUserChangeInvoiceDateFailed()
        {
            CoalaCommonDialog.MessageWarning_("Echec lors de la modification de la date de facture.");
        }

        public void NotifyUserChangeInvoiceDateNoNeedToChangePeriod()
        {
            CoalaCommonDialog.MessageWarning_("Il n'est pas nécessaire de modifier la date de la facture." + Environment.NewLine + "La période concernée est bien accessible.");
        }

        public void NotifyUserChangeInvoiceDateNextPeriodNotFound()
        {
            CoalaCommonDialog.MessageWarning_("Echec lors de la modification de la date de facture." + Environment.NewLine + "Impossible de retrouver une période non verrouillée.");
        }

        public void NotifyUserChangeInvoiceDateAccountingPeriodNull()
        {
            CoalaCommonDialog.MessageWarning_("Echec lors de la modification de la date de facture." + Environment.NewLine + "Impossible de retrouver une période.");
        }

        public bool AskUserToApplyModelToOthersInvoices(string dossierCode)
        {
            // The question offers to reprocess every invoice of the company with the new model and
            // warns that changes not saved in a model are overwritten. If the user answers No, the
            // text points them to updating selected entries by hand.
            return CoalaCommonDialog.ChoiceYesNo_(
                $"Voulez-vous retraiter toutes les factures du dossier {dossierCode} pour prendre en compte le nouveau modèle ? " +
                $"Les modifications non sauvegardées en modèle seront écrasées. Sinon, sélectionnez les écritures à mettre à jour, puis utilisez le bouton Mise à jour des écritures", "Confirmation", false);
        }

        public void ComingSoonViewInvoiceAttachments()
        {
            CoalaCommonDialog.MessageInfo_("Prochainement, il sera possible de consulter les pièces attachées à la facture.");
        }

        public void ComingSoonViewInvoiceFile()
        {
            CoalaCommonDialog.MessageInfo_("Prochainement, il sera possible de consulter le document original de la facture.");
        }

        public bool AskUserToOpenFile()
        {
            return CoalaCommonDialog.ChoiceYesNo_("Voulez-vous ouvrir le fichier", "Confirmation", false);
        }

        public void NotifyImportInvoicesExternal(int invoicesCount)
        {
            // The count fills the placeholder of the Constants.NotifyImportInvoicesExternal format
            // string.
            CoalaCommonDialog.MessageInfo_(string.Format(Constants.NotifyImportInvoicesExternal, invoicesCount));
        }

        public void NotifyNoImportInvoicesExternal()
        {
            // Shown instead of the count message, using its own fixed Constants text.
            CoalaCommonDialog.MessageInfo_(Constants.NotifyNoImportInvoicesExternal);
        }
    }
}
