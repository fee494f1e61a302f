// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Core.Model.EInvoicing;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Invoices.Models.InvoiceEntity;
using Newtonsoft.Json;

namespace CalneLia.Kernel.Invoices.Repositories
{
    /// <summary>The invoices' store: one JSON list, factures/invoices.json in the site folder.</summary>
    public class InvoicesRepository : IInvoicesRepository
    {
        public InvoicesRepository(CalneLia.Core.Log.ILogger logger)
        {
            Logger = logger;
        }

        public CalneLia.Core.Log.ILogger Logger { get; }

        /// <summary>The folder of the store (the site's "factures" folder).</summary>
        public string Folder => Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "factures");

        private string FileName => Path.Combine(Folder, "invoices.json");

        public List<InvoiceEntity> ReadAll()
        {
            if (!File.Exists(FileName))
                return new List<InvoiceEntity>();
            return JsonConvert.DeserializeObject<List<InvoiceEntity>>(File.ReadAllText(FileName)) ?? new List<InvoiceEntity>();
        }

        private void WriteAll(List<InvoiceEntity> invoices)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FileName, JsonConvert.SerializeObject(invoices, Formatting.Indented));
        }

        public void AddInvoice(InvoiceEntity invoice)
        {
            var invoices = ReadAll();
            invoices.RemoveAll(i => i.Id == invoice.Id);
            invoices.Add(invoice);
            WriteAll(invoices);
        }

        public IInvoiceEntity GetInvoiceById(string id)
        {
            return ReadAll().FirstOrDefault(i => i.Id == id);
        }

        /// <summary>The invoices of those companies (all when the list is null), with the ones no company took yet when asked.</summary>
        public List<IInvoiceEntity> GetInvoicesForCompaniesByInstitutionId(List<Guid> institutionIds, bool withUnassigned)
        {
            return ReadAll()
                .Where(i => institutionIds == null || institutionIds.Contains(i.InstitutionId) || (withUnassigned && i.InstitutionId == Guid.Empty))
                .Cast<IInvoiceEntity>()
                .ToList();
        }

        public void UpdateInvoice(IInvoiceEntity invoice)
        {
            var invoices = ReadAll();
            var index = invoices.FindIndex(i => i.Id == invoice.Id);
            if (index < 0)
                return;
            var stored = invoices[index];
            stored.InstitutionId = invoice.InstitutionId;
            stored.Date = invoice.Date;
            stored.Reference = invoice.Reference;
            stored.Status = invoice.Status;
            stored.InternalStatus = invoice.InternalStatus;
            WriteAll(invoices);
        }

        public void DeleteInvoice(IInvoiceEntity invoice)
        {
            var invoices = ReadAll();
            if (invoices.RemoveAll(i => i.Id == invoice.Id) > 0)
                WriteAll(invoices);
            var document = Path.Combine(Folder, invoice.Id + ".json");
            if (File.Exists(document))
                File.Delete(document);
            Deleted?.Invoke(invoice);
        }

        /// <summary>Raised once an invoice is deleted (its entries go with it).</summary>
        public event Action<IInvoiceEntity> Deleted;

        /// <summary>The number of invoices of each company (by institution id) whose internal status is not the one given.</summary>
        public Dictionary<string, int> GetCompaniesInvoicesCountAllExceptAStatus(string internalStatus)
        {
            return ReadAll()
                .Where(i => i.InternalStatus != internalStatus)
                .GroupBy(i => i.InstitutionId.ToString())
                .ToDictionary(g => g.Key, g => g.Count());
        }
    }
}
