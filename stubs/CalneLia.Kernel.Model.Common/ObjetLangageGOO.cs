// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A kernel object of the script language: values that may be dated.</summary>
    public class ObjetLangageGOO : CalneLia.Kernel.Database.Sos.ObjectEs
    {
        public class ObjetLangageGOOClass
        {
            public object _NewWith_(object values) { return new ObjetLangageGOO(); }
            /// <summary>A new object that no other object references.</summary>
            public object _NewNoReferenceWith_(CalneLia.Kernel.Database.Sos.ObjectEs values) { return new ObjetLangageGOO(); }
        }

        public static readonly ObjetLangageGOOClass objetLangageGOOClass = new ObjetLangageGOOClass();
        private readonly GroupeDeClasses classe = new GroupeDeClasses();

        public GroupeDeClasses _Classe() { return classe; }

        private object ValueAt(string key, int date)
        {
            object v = Valeurs[key];
            var h = v as Historique;
            if (h == null) return v;
            object found = null;
            foreach (int d in h.Dates()) if (date < 0 || d <= date) found = h.ValeurDate_(d);
            return found;
        }

        public new object GetValueIdFor_date_(string key, int date) { return ValueAt(key, date); }
        /// <summary>The file's password test: passes when the file holds no password (no password prompt here).</summary>
        /// <summary>The object's clock (the date its dated values are read at): none here.</summary>
        public object Horloge { get; set; }

        public bool TestMotDePasse() { return Valeurs["motDePasse"] == null; }
        public object GetValueLongFor_date_(string key, int date) { object v = ValueAt(key, date); return v == null ? null : (object)Convert.ToInt64(v); }
        public object GetValueDoubleFor_date_(string key, int date) { object v = ValueAt(key, date); return v == null ? null : (object)Convert.ToDouble(v); }

        /// <summary>Sets the value; at a date (not int.MinValue) the value becomes dated.</summary>
        /// <summary>Sets the text value; dated as SetValueFor_withId_type_date_noFuture_touch_ does (the end date is not kept).</summary>
        public void SetValueFor_withString_type_date_touch_jusque_(string key, string value, int type, int date, bool touch, int until)
        {
            SetValueFor_withId_type_date_noFuture_touch_(key, value, type, date, false, touch);
        }

        public void SetValueFor_withId_type_date_noFuture_touch_(string key, object value, int type, int date, bool noFuture, bool touch = true)
        {
            if (date == int.MinValue || date < 0) { Valeurs[key] = value; }
            else
            {
                var h = Valeurs[key] as Historique ?? new Historique();
                h.SetValeur_date_(value, date);
                Valeurs[key] = h;
            }
            if (touch) SetTouch_(true);
        }
    }
}
