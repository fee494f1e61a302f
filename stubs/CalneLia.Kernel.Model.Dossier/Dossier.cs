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

        public GroupeDeDossiers Groupe { get; set; }

        /// <summary>Sets the company's id.</summary>
        public void Id_(string id)
        {
            Valeurs["id"] = id;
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

        /// <summary>Whether the user passes the company's password: the stand-in site sets no company password, so it passes.</summary>
        public bool TestMotDePasse()
        {
            return true;
        }

        public CalneLia.Kernel.Model.Accounting.ComptabiliteGenerale Comptabilite { get; set; }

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

        /// <summary>The company's id (value "id").</summary>
        public string Id()
        {
            return Valeurs["id"] as string;
        }

        /// <summary>Posts the company's e-invoice entries into its accounts: none are waiting here, so an empty result.</summary>
        public List<IntegrationResult> IntegrationInvoiceEntries(Guid companyId, CalneLia.Kernel.Core.IO.CoalaWriteStream errors)
        {
            return new List<IntegrationResult>();
        }
        public Analytique ComptabiliteAnalytique { get; set; }
        public EspaceImmos EspaceImmos { get; set; }
        public Paye2 Paye2 { get; set; }
        public CalneLia.Kernel.Database.Sos.ObjectEs Conseil { get; set; }
        public CalneLia.Kernel.Database.Sos.ObjectEs Budget { get; set; }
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

        /// <summary>The company's SIREN (value "siren"); the date is not used, the stand-in keeps one value.</summary>
        public string GetSiren(int date = int.MinValue)
        {
            return Valeurs["siren"] as string;
        }

        /// <summary>The company's SIRET (value "siret").</summary>
        public string Siret()
        {
            return Valeurs["siret"] as string;
        }

        /// <summary>Whether the company has its accounting (its "compta" folder exists).</summary>
        public bool ComptabiliteExistante()
        {
            return GetComptabilitePresente() == 1;
        }

        /// <summary>Whether the company is a prospect (value "prospect" set to 1 or true).</summary>
        public bool EstProspect()
        {
            object v = Valeurs["prospect"];
            return v != null && Convert.ToBoolean(v);
        }

        /// <summary>Reloads the company's contacts from the contacts service: the stand-in keeps none in the company.</summary>
        public void ReloadContacts() { }

        /// <summary>The company's tree nodes (its applications).</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection Fils { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();
    }
}
