/*
 * Opens the e-invoicing entries window for one dossier, or brings an existing one back instead of
 * opening a second. It first searches the window manager for a window named
 * "EInvoicingEntriesForm". If none is found, it looks up the dossier by its code. It then copies
 * the dossier's code, name, corporate name, institution identifier, SIREN and SIRET into a single
 * company. Finally it opens the entries form for that company in customer mode.
 */
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    public class EInvoicingEntriesOpener
    {
        #region méthodes publiques

        public static void OpeningEInvoicingForm(string codeDoss)
        {
            // The match is on the window's name, so any window named "EInvoicingEntriesForm"
            // blocks a new one, whatever dossier it shows.
            var windowAlreadyOpen = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "EInvoicingEntriesForm");

            // A disposed window is treated as absent, so a closed form that is still listed does
            // not prevent reopening.
            if (windowAlreadyOpen != null && !windowAlreadyOpen.IsDisposed)
            {
                CoalaCommonDialog.MessageInfo_(Constants.EInvoicingAppAlredyOpen);
                windowAlreadyOpen.Restore();
                return;
            }

            // An unknown dossier code gives null, and the method then ends without a message or a
            // form.
            var dossierEntity = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDoss);
            if (dossierEntity != null)
            {
                var listOfEInvoicingCompany = new List<EInvoicingCompany>();

                var eInvoicingCompany = new EInvoicingCompany();
                eInvoicingCompany.Code = dossierEntity.Code;
                eInvoicingCompany.Name = dossierEntity.Nom;
                // The null-conditional operator turns a null stored value into a null corporate
                // name instead of throwing.
                eInvoicingCompany.CorporateName = dossierEntity.DossierPermanent.Valeurs["raisonSociale"]?.ToString();
                // A missing or malformed stored value leaves the identifier empty.
                System.Guid institutionId;
                System.Guid.TryParse(dossierEntity.DossierPermanent.Valeurs["sGuid"]?.ToString(), out institutionId);
                eInvoicingCompany.InstitutionId = institutionId;
                eInvoicingCompany.Siren = dossierEntity.GetSiren();
                eInvoicingCompany.Siret = dossierEntity.Siret();
                listOfEInvoicingCompany.Add(eInvoicingCompany);

                if (listOfEInvoicingCompany == null || !listOfEInvoicingCompany.Any())
                {
                    return;
                }

                // The form gets a one-element list, so it starts on this dossier alone.
                var form = new EInvoicingEntriesForm(listOfEInvoicingCompany, CustomerOrAccountingFirm.Customer);
                form.Open();
            }
        }

        #endregion méthodes publiques
    }
}
