using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Resources;

namespace CalneLia.MireVan.Models
{
    /// <summary>
    /// The model of the "entite" page: a billing entity (firm) opened like a company, with the
    /// firm-wide tiles built for the accounting firm.
    /// </summary>
    public class EntityModel : CompanyModel
    {
        private static readonly EntityModel instance = new EntityModel();

        private EntityModel()
        {
            Model.Name = "entite";
            Model.isEntity = true;
            Groups.Add(new MireVanGroup("Gestion des entités"));
            Groups.Add(new MireVanGroup("Applications de l'entité"));
            ContructApplicationsMulti(Constants.MultiCompanies, CustomerOrAccountingFirm.AccountingFirm);
        }

        public static EntityModel GetEntityInstance()
        {
            return instance;
        }
    }
}
