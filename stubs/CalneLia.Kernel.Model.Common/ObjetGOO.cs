// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Json;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A kernel object: its values by attribute name.</summary>
    public class ObjetGOO
    {
        public static CoalaStream FlotDialogue;

        public Valeurs Valeurs { get; } = new Valeurs();
        public virtual string Nom { get { return Valeurs["nom"] as string; } set { Valeurs["nom"] = value; } }
        public string Code { get { return Valeurs["code"] as string; } set { Valeurs["code"] = value; } }
        public string Repertoire { get; set; }
        private Cluster cluster;

        /// <summary>The cluster (the file the database keeps the object in); its name is the object's default one until set.</summary>
        public Cluster Cluster
        {
            get
            {
                if (cluster == null) cluster = new Cluster();
                if (cluster.Name == null) cluster.Name = DefaultClusterName();
                return cluster;
            }
        }

        /// <summary>The file the object is kept in when none is named: none for a plain object.</summary>
        protected virtual string DefaultClusterName() { return null; }
        public bool Touched { get; private set; }
        /// <summary>The object's class object (none for a plain object).</summary>
        public virtual CalneLia.Kernel.Core.CoalaType.CoalaClass ThisClass { get { return null; } }

        public void SetTouch_(bool touched) { Touched = touched; }

        public string GetCode() { return Code; }
        /// <summary>Whether a user other than the signed-in collaborator holds the object's cluster (as the lock keeper gives it).</summary>
        public bool EstLocke()
        {
            var database = CalneLia.Kernel.Database.Sos.DataBaseEs.dataBaseEsClass._LaDataBase();
            var locker = Cluster.Name == null ? null : database._Locker.GetLockerOf_(Cluster.Name);
            return locker != null && locker != database.UserName;
        }
        public object GetValueIdFor_date_(string key, int date) { return Valeurs[key]; }

        /// <summary>Opens the object's editor: the host's editors are not part of this program, so none opens (null).</summary>
        public virtual CalneLia.Kernel.Gui.Editors.EditeurGOO Editeur() { return null; }

        /// <summary>Runs the rule of that name: the stand-in has no rule, so nothing.</summary>
        public virtual object ExecuterRubriqueDeNom_au_(string name, int date) { return null; }

        /// <summary>The text the script rule of that name gives at the date: the stand-in has no script rule, so none.</summary>
        public string ExecuterRubriqueChaineDeNom_au_(string name, int date) { return null; }

        /// <summary>Runs the object's script rule of that name at the date: the stand-in has no script rule, so nothing.</summary>
        public object ExecuterRubriqueChaineDeNom_au_arguments_types_(string name, int date, CalneLia.Kernel.Core.CoalaType.ValueStack arguments) { return null; }

        /// <summary>Runs the object's rule of that name at the date: the stand-in has no rule, so nothing.</summary>
        public object ExecuterRubriqueObjetDeNom_au_arguments_types_(string name, int date, CalneLia.Kernel.Core.CoalaType.ValueStack arguments) { return null; }

        public JSONObject ToJson()
        {
            var json = new JSONObject();
            foreach (System.Collections.DictionaryEntry e in Valeurs)
            {
                object v = e.Value is Historique ? ((Historique)e.Value).DerniereValeur() : e.Value;
                json.Pairs[(string)e.Key] = v == null ? new JSONNull() : v is bool ? new JSONBoolean((bool)v) : v is double || v is int || v is long ? (JSONAbstract)new JSONNumber(System.Convert.ToDouble(v)) : new JSONString(v.ToString());
            }
            return json;
        }

        /// <summary>Sets the values from the pairs of the JSON object (strings, numbers, booleans; arrays and objects kept as JSON).</summary>
        public void UpdateFromJSONObject_(JSONObject json)
        {
            foreach (System.Collections.DictionaryEntry pair in json.Pairs)
            {
                var v = (JSONAbstract)pair.Value;
                Valeurs[pair.Key] = v is JSONString ? v._String : v is JSONNumber ? (object)((JSONNumber)v).Value : v is JSONBoolean ? (object)((JSONBoolean)v).BoolValue : v is JSONNull ? null : v;
            }
        }
    }
}
