// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>A company folder of the site.</summary>
    public class Dossier : CalneLia.Kernel.Model.Common.ObjetLangageGOO
    {
        /// <summary>The company's name as the site shows it.</summary>
        public string NomDossier() { return Nom; }

        public void NomDossier_(string name) { Valeurs["nom"] = name; }

        public dynamic Groupe { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Id_(params object[] args)
        {
            return null;
        }

        /// <summary>Whether the company has its accounting: 1 when its "compta" folder exists, else 0.</summary>
        public int GetComptabilitePresente(params object[] args) { return Partie("compta"); }

        /// <summary>Whether the company has its analytic accounting: 1 when its "analytique" folder exists, else 0.</summary>
        public int GetAnalytiquePresente(params object[] args) { return Partie("analytique"); }

        /// <summary>Whether the company has its fixed assets space: 1 when its "immos\espace" folder exists, else 0.</summary>
        public int GetEspaceImmosPresent(params object[] args) { return Partie("immos\\espace"); }

        /// <summary>Whether the company has its second payroll: 1 when its "paye2" folder exists, else 0.</summary>
        public int GetPaye2Presente(params object[] args) { return Partie("paye2"); }

        /// <summary>Whether the company has its advice: 1 when its "conseil" folder exists, else 0.</summary>
        public int GetConseilsPresents(params object[] args) { return Partie("conseil"); }

        /// <summary>Whether the company has its budgets: 1 when its "budget" folder exists, else 0.</summary>
        public int GetBudgetsPresents(params object[] args) { return Partie("budget"); }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic TestMotDePasse(params object[] args)
        {
            return null;
        }

        public dynamic Comptabilite { get; set; }

        /// <summary>A company is kept in the "dossier" file of its folder.</summary>
        protected override string DefaultClusterName()
        {
            return Repertoire == null ? null : System.IO.Path.Combine(Repertoire, "dossier");
        }

        /// <summary>1 when the company's folder holds that part's folder, else 0.</summary>
        private int Partie(string folder)
        {
            return Repertoire != null && System.IO.Directory.Exists(System.IO.Path.Combine(Repertoire, folder.Replace('\\', System.IO.Path.DirectorySeparatorChar))) ? 1 : 0;
        }

        /// <summary>Whether the company has its (first) payroll: 1 when its "paye" folder exists, else 0.</summary>
        public int GetPayePresente() { return Partie("paye"); }

        /// <summary>Whether the company has its fixed assets: 1 when its "immos\\immos" folder exists, else 0.</summary>
        public int GetImmobilisationsPresentes() { return Partie("immos\\immos"); }

        /// <summary>Reloads the company's references from its files: the stand-in keeps them in memory.</summary>
        public void RevoirReferences() { }

        /// <summary>Sets the company's SIRET.</summary>
        public void Siret_(string siret) { Valeurs["siret"] = siret; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Id(params object[] args)
        {
            return null;
        }

        /// <summary>Posts the company's e-invoice entries into its accounts: none are waiting here, so an empty result.</summary>
        public List<IntegrationResult> IntegrationInvoiceEntries(Guid companyId, CalneLia.Kernel.Core.IO.CoalaWriteStream errors)
        {
            return new List<IntegrationResult>();
        }
        public dynamic ComptabiliteAnalytique { get; set; }
        public dynamic EspaceImmos { get; set; }
        public dynamic Paye2 { get; set; }
        public dynamic Conseil { get; set; }
        public dynamic Budget { get; set; }
        private DossierPermanent dossierPermanent;

        /// <summary>
        /// The company's permanent file: the one set, else the one kept in the "dp" file of its folder
        /// (a JSON object of its values: sGuid, raisonSociale, Siret...), read once; null when there is none.
        /// </summary>
        public DossierPermanent DossierPermanent
        {
            get
            {
                var file = Repertoire == null ? null : System.IO.Path.Combine(Repertoire, "dp");
                if (dossierPermanent == null && file != null && System.IO.File.Exists(file))
                {
                    dossierPermanent = new DossierPermanent();
                    dossierPermanent.Cluster.Name = file;
                    foreach (var pair in Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(file)))
                        dossierPermanent.Valeurs[pair.Key] = (pair.Value as Newtonsoft.Json.Linq.JValue)?.Value;
                }
                return dossierPermanent;
            }
            set { dossierPermanent = value; }
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetSiren(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Siret(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ComptabiliteExistante(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic EstProspect(params object[] args)
        {
            return null;
        }

        /// <summary>Reloads the company's contacts from the contacts service: the stand-in keeps none in the company.</summary>
        public void ReloadContacts() { }

        /// <summary>The company's tree nodes (its applications).</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection Fils { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();
    }
}
