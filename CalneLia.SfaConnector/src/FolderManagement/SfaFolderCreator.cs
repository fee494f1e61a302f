/*
 * Creates a local folder from a cloud client record and the client and fiscal details gathered for
 * it, then returns the updated contact. CreateFolderFromSfaAsync picks the target folder group and
 * derives a unique folder code. It then adds and names the folder and writes the registration,
 * start-of-activity and fiscal values with a history date five years back. After that it runs the
 * folder's INITIALISER rubric and updates the linked contact through ISfaContactUpdater. Only then
 * does it commit the site database, so an exception earlier in the method skips that commit call.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <inheritdoc />
    internal class SfaFolderCreator : ISfaFolderCreator
    {
        private readonly ISfaContactUpdater sfaContactUpdater;

        public SfaFolderCreator(ISfaContactUpdater sfaContactUpdater)
        {
            this.sfaContactUpdater = sfaContactUpdater;
        }

        /// <inheritdoc />
        public async Task<ICompanyRole> CreateFolderFromSfaAsync(GetClientByIdResponse client, ClientInfos clientInformation, FiscalInfos fiscalInformation, CancellationToken cancellationToken)
        {
            // When no group name matches, the first group is used; see GetFolderGroup.
            var group = GetFolderGroup(clientInformation.FolderGroup);

            var clientCode = client.ClientCode;
            var name = client.Name;
            // The client code is used as the seed for the unique folder code, and the client name
            // is used only when the code is blank.
            var code = !string.IsNullOrWhiteSpace(clientCode) ?
                SiteCoala.siteCoalaClass._LeSite().CodeDossierUnique_(clientCode) :
                SiteCoala.siteCoalaClass._LeSite().CodeDossierUnique_(name);

            // A blank result or "0" from CodeDossierUnique_ is treated as no usable code.
            if (string.IsNullOrWhiteSpace(code) || code == "0")
            {
                throw new InvalidOperationException("Couldn't find a unique code.");
            }

            var dossier = group.AjouterDossierDeNom_(code) ??
                          throw new InvalidOperationException("Could not create Folder.");

            // A client with no name gets the folder code as its display name, so the name written
            // below is not blank.
            if (string.IsNullOrWhiteSpace(name))
            {
                name = code;
            }
            dossier.NomDossier_(name);
            // The name is stored both as the folder's name and under the "nomDossier" key of the
            // permanent values.
            dossier.DossierPermanent.Valeurs.AtPut("nomDossier", name);

            var historyStartDate =
                CalculateHistoryStartDate(client);

            SetFolderValues(client, fiscalInformation, dossier, historyStartDate);

            // INITIALISER runs after all values are written, dated today in Coala date form.
            dossier.ExecuterRubriqueDeNom_au_("INITIALISER", CoalaDateTime.Aujourdhui());

            // The contact is updated with the folder's "sGuid" permanent value as its identifier
            // and with the flag set to true; the sync path in SfaFoldersRepository passes false
            // there.
            ICompanyRole contact = await sfaContactUpdater
                .UpdateContactFromErmClientAsync(client, dossier.DossierPermanent.Valeurs["sGuid"].ToString(), true, cancellationToken)
                .ConfigureAwait(false);

            SiteCoala.siteCoalaClass._LeSite().Database.Commit();

            return contact;
        }

        private GroupeDeDossiers GetFolderGroup(FolderGroupInfo folderGroupInformation)
        {
            var groupeDossiers = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.ToList();
            // Groups are matched on exact name and the first group is used when none matches;
            // First throws InvalidOperationException if the site has no groups at all.
            return groupeDossiers.FirstOrDefault(g => g.Nom == folderGroupInformation.Name) ?? groupeDossiers.First();
        }

        private int CalculateHistoryStartDate(GetClientByIdResponse client)
        {
            // Uses the date trading commenced when present; otherwise it reads the client's
            // CreatedAt as Unix milliseconds.
            DateTime dateTradingCommenced = client?.Business?.DateTradingCommenced?.Date ?? DateTimeOffset.FromUnixTimeMilliseconds(client.CreatedAt).Date;
            // The history start is 31 December five years before that year: a start in year Y
            // gives 31 December of Y − 5, converted to a Coala date integer.
            int historyStartDate = CoalaDateTime.Date2CoalaDate(new DateTime(dateTradingCommenced.Year - 5, 12, 31));
            return historyStartDate;
        }

        private void SetFolderValues(GetClientByIdResponse client, FiscalInfos fiscalInformation, Dossier dossier,
            int historyStartDate)
        {
            // Writes a value only if the folder's class defines a variable with that field name;
            // unknown fields are skipped with no error.
            void SetFolderValue(ObjetLangageGOO folder, string field, object val)
            {
                var variable = folder._Classe().TrouverVariableDeNom_(field);
                if (variable == null)
                {
                    return;
                }

                int GetHistoryDate()
                {
                    // Historised variables take the computed history start date, and all others
                    // are written with the minimum date.
                    if (!variable._Historique())
                    {
                        return int.MinValue; // _DATEMINIMALE
                    }

                    return historyStartDate;
                }

                // Only non-blank strings and ints are written; null, blank strings and values of
                // any other type leave the variable untouched.
                if (val is string vals)
                {
                    if (string.IsNullOrWhiteSpace(vals))
                    {
                        return;
                    }
                    folder.SetValueFor_withString_type_date_touch_jusque_(
                        variable.Nom,
                        vals,
                        variable.Type,
                        GetHistoryDate(),
                        variable.Remanente(),
                        int.MinValue);
                }

                if (val is int vali)
                {
                    folder.SetValueFor_withId_type_date_noFuture_touch_(
                        variable.Nom,
                        vali,
                        variable.Type,
                        GetHistoryDate(),
                        false);
                }
            }

            SetFolderValue(dossier.DossierPermanent, "Siret", client.RegistrationNumber);
            // The start-of-activity date is converted to a Coala date int, so it goes through the
            // int branch of SetFolderValue.
            SetFolderValue(dossier.DossierPermanent, "dateDebutActivite",
                CoalaDateTime.Date2CoalaDate(client?.Business?.DateTradingCommenced?.Date ?? client.CreatedAtDateTimeOffset.DateTime));
            // Each fiscal value below goes under a fixed variable name and is skipped if the
            // folder class lacks that variable or the value is not a non-blank string or an int.
            SetFolderValue(dossier.DossierPermanent, "StatutFiscal", fiscalInformation.FiscalStatus);
            SetFolderValue(dossier.DossierPermanent, "RegimeFiscal", fiscalInformation.FiscalSystem);
            SetFolderValue(dossier.DossierPermanent, "RegimeTVA", fiscalInformation.TvaSystem);
            SetFolderValue(dossier.DossierPermanent, "PeriodTVA", fiscalInformation.TvaPeriodicity);
            SetFolderValue(dossier.DossierPermanent, "RofEDITDFC", fiscalInformation.EditdfcRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDITDFC_MERE", fiscalInformation.EditdfcMereRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDITDFC_FILLE", fiscalInformation.EditdfcFilleRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDITDFC_CVAE", fiscalInformation.EditdfcCvaeRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDITVA", fiscalInformation.EditvaRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDIPAIEMENT_CVA", fiscalInformation.EdipaiementCvaRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDIPAIEMENT_IS", fiscalInformation.EdipaiementIsRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDIPAIEMENT_TS", fiscalInformation.EdipaiementTsRof);
            SetFolderValue(dossier.DossierPermanent, "RofEDIPAIEMENT_RCM", fiscalInformation.EdipaiementRcmRof);
            SetFolderValue(dossier.DossierPermanent, "RofCFE", fiscalInformation.CfeRof);
        }
    }
}
