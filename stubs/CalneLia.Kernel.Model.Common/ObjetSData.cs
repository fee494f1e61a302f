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

        /// <summary>Runs the class's boolean rule of that name: the stand-in has no rule, so false.</summary>
        public bool ExecuterRubriqueBoolenneDeNom_au_(string name, int date) { return false; }
    }
}
