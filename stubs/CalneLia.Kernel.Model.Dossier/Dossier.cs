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

        public void NomDossier_(string name) { Valeurs["nom"] = name; SetTouch_(true); }

        public GroupeDeDossiers Groupe { get; set; }

        /// <summary>Sets the company's id.</summary>
        public void Id_(string id)
        {
            Valeurs["id"] = id;
            SetTouch_(true);
        }

        /// <summary>
        /// The company of that code in that folder, with its values read from the "dossier" file of
        /// the folder (a JSON object) when there is one; its establishment id is its permanent file's sGuid.
        /// </summary>
        internal static T Charger<T>(string code, string folder, GroupeDeDossiers groupe) where T : Dossier, new()
        {
            var dossier = new T { Repertoire = folder, Groupe = groupe };
            LireValeurs(dossier, System.IO.Path.Combine(folder, "dossier"));
            dossier.Code = code;
            if (dossier.Nom == null) dossier.Nom = code;
            if (dossier.Valeurs["idEtablissement"] == null) dossier.Valeurs["idEtablissement"] = dossier.DossierPermanent.Valeurs["sGuid"];
            return dossier;
        }

        /// <summary>Reads the object's values from the file (a JSON object), when it holds one.</summary>
        private static void LireValeurs(CalneLia.Kernel.Model.Common.ObjetGOO objet, string file)
        {
            var text = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : "";
            if (!text.TrimStart().StartsWith("{")) return;
            foreach (var pair in Newtonsoft.Json.Linq.JObject.Parse(text))
                objet.Valeurs[pair.Key] = (pair.Value as Newtonsoft.Json.Linq.JValue)?.Value;
        }

        /// <summary>Writes the object's values to the file as a JSON object (a dated value by its last value; no empty value).</summary>
        private static void EcrireValeurs(CalneLia.Kernel.Model.Common.ObjetGOO objet, string file)
        {
            var json = new Newtonsoft.Json.Linq.JObject();
            foreach (System.Collections.DictionaryEntry e in objet.Valeurs)
            {
                var v = e.Value is CalneLia.Kernel.Model.Common.Historique ? ((CalneLia.Kernel.Model.Common.Historique)e.Value).DerniereValeur() : e.Value;
                if (v is string || v != null && v.GetType().IsPrimitive) json[(string)e.Key] = new Newtonsoft.Json.Linq.JValue(v);
            }
            System.IO.File.WriteAllText(file, json.ToString());
        }

        /// <summary>Writes the company when it or its permanent file changed: its folder, its values ("dossier") and its permanent file ("dp\dp").</summary>
        internal void Enregistrer()
        {
            if (!Touched && !(dossierPermanent?.Touched ?? false)) return;
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Repertoire, "dp"));
            EcrireValeurs(this, System.IO.Path.Combine(Repertoire, "dossier"));
            EcrireValeurs(DossierPermanent, System.IO.Path.Combine(Repertoire, "dp", "dp"));
            SetTouch_(false);
            DossierPermanent.SetTouch_(false);
        }

        /// <summary>Runs the company's rule of that name: INITIALISER makes its folder; the stand-in has no other rule.</summary>
        public override object ExecuterRubriqueDeNom_au_(string name, int date)
        {
            if (name == "INITIALISER") System.IO.Directory.CreateDirectory(Repertoire);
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

        /// <summary>Whether the user passes the company's password: the stand-in site sets no company password, so it passes.</summary>
        public bool TestMotDePasse()
        {
            return true;
        }

        private CalneLia.Kernel.Model.Accounting.ComptabiliteGenerale comptabilite;
        private CalneLia.Kernel.Database.Sos.ObjectEs conseil, budget;

        /// <summary>The company's accounting, kept in its "compta\compta" file; null when it has no accounting.</summary>
        public CalneLia.Kernel.Model.Accounting.ComptabiliteGenerale Comptabilite
        {
            get { return comptabilite ?? (comptabilite = PartieObjet<CalneLia.Kernel.Model.Accounting.ComptabiliteGenerale>("compta")); }
            set { comptabilite = value; }
        }

        /// <summary>The part kept in the file of the part's name in the part's folder (e.g. "budget\budget"); null when the company has not that part.</summary>
        private T PartieObjet<T>(string folder) where T : CalneLia.Kernel.Database.Sos.ObjectEs, new()
        {
            if (Partie(folder) == 0) return null;
            var part = new T();
            part.Cluster.Name = System.IO.Path.Combine(Repertoire, folder, folder);
            return part;
        }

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

        /// <summary>Sets the company's SIRET (kept at the next commit).</summary>
        public void Siret_(string siret) { Valeurs["siret"] = siret; SetTouch_(true); }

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
        /// <summary>The company's advice, kept in its "conseil\conseil" file; null when it has none.</summary>
        public CalneLia.Kernel.Database.Sos.ObjectEs Conseil
        {
            get { return conseil ?? (conseil = PartieObjet<CalneLia.Kernel.Database.Sos.ObjectEs>("conseil")); }
            set { conseil = value; }
        }

        /// <summary>The company's budgets, kept in its "budget\budget" file; null when it has none.</summary>
        public CalneLia.Kernel.Database.Sos.ObjectEs Budget
        {
            get { return budget ?? (budget = PartieObjet<CalneLia.Kernel.Database.Sos.ObjectEs>("budget")); }
            set { budget = value; }
        }
        private DossierPermanent dossierPermanent;

        /// <summary>
        /// The company's permanent file: the one set, else the one kept in the "dp\dp" file of its folder
        /// (a JSON object of its values: sGuid, raisonSociale, Siret...), read once. A company without
        /// one gets a new one (a new sGuid), written at once when its folder stands.
        /// </summary>
        public DossierPermanent DossierPermanent
        {
            get
            {
                if (dossierPermanent == null && Repertoire != null)
                {
                    var file = System.IO.Path.Combine(Repertoire, "dp", "dp");
                    dossierPermanent = new DossierPermanent();
                    dossierPermanent.Cluster.Name = file;
                    LireValeurs(dossierPermanent, file);
                    if (dossierPermanent.Valeurs["sGuid"] == null)
                    {
                        dossierPermanent.Valeurs["sGuid"] = Guid.NewGuid().ToString();
                        if (System.IO.Directory.Exists(Repertoire))
                        {
                            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
                            EcrireValeurs(dossierPermanent, file);
                        }
                    }
                }
                return dossierPermanent;
            }
            set { dossierPermanent = value; }
        }

        /// <summary>The company's SIREN (value "siren", else its permanent file's "Siren"); the date is not used, the stand-in keeps one value.</summary>
        public string GetSiren(int date = int.MinValue)
        {
            return Valeurs["siren"] as string ?? DossierPermanent?.Valeurs["Siren"] as string;
        }

        /// <summary>The company's SIRET (value "siret", else its permanent file's "Siret").</summary>
        public string Siret()
        {
            return Valeurs["siret"] as string ?? DossierPermanent?.Valeurs["Siret"] as string;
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
