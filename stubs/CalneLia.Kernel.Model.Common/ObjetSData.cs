// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Json;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A kernel object read from SData JSON.</summary>
    public class ObjetSData : ObjetLangageGOO
    {
        public class ObjetSDataClass
        {
            public ObjetSData NewInstance() { return new ObjetSData(); }

            public CoalaCollection _FromJSONArray_cluster_(bool readOnly, JSONArray array, Cluster cluster)
            {
                var list = new CoalaCollection();
                foreach (JSONAbstract item in array._Array)
                {
                    var o = new ObjetSData();
                    if (item is JSONObject) o.UpdateFromJSONObject_((JSONObject)item);
                    list.Add(o);
                }
                return list;
            }
        }

        public static readonly ObjetSDataClass objetSDataClass = new ObjetSDataClass();

        /// <summary>The record's class and address (e.g. "Role", "/mongo/Role/ID").</summary>
        public string ClassName { get; private set; }
        public string Uri { get; private set; }

        /// <summary>Makes the object a new record of that class at that address.</summary>
        public void InitializeNew_uri_(string className, string uri)
        {
            ClassName = className;
            Uri = uri;
        }

        /// <summary>Adds the record to the database: the stand-in database keeps no record.</summary>
        public void AddIntoDatabase() { }

        /// <summary>Marks the record as changed.</summary>
        public void Touch() { SetTouch_(true); Cluster.Touch(); }

        /// <summary>Writes the record: a changed role ("Role") joins the site's contacts with its id, company, type and the id of its person (its dated value's last).</summary>
        public void Commit()
        {
            if (ClassName == "Role" && Touched)
            {
                var contacts = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService;
                var personne = ((Valeurs["personne"] as Historique)?.DerniereValeur() as ObjetSData)?.Uri;
                contacts.Roles.RemoveAll(r => (string)r["_id"] == Id(Uri));
                contacts.Roles.Add(new Newtonsoft.Json.Linq.JObject { { "_id", Id(Uri) }, { "idEtablissement", Valeurs["idEtablissement"] as string }, { "type", Valeurs["type"] as string }, { "personne", Id(personne) } });
                contacts.Enregistrer();
            }
            SetTouch_(false);
        }

        /// <summary>The record's id: the last part of its address.</summary>
        private static string Id(string uri) { return uri?.Substring(uri.LastIndexOf('/') + 1); }

        /// <summary>Runs the class's boolean rule of that name: the stand-in has no rule, so false.</summary>
        public bool ExecuterRubriqueBoolenneDeNom_au_(string name, int date) { return false; }
    }
}
