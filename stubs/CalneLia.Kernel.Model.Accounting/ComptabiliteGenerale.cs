// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Accounting
{
    public class ComptabiliteGenerale : CalneLia.Kernel.Database.Sos.ObjectEs
    {
        // The accounting's periods are its period folders: the subfolders of the company's "compta"
        // folder (where this accounting's "compta\compta" file lies) named MMYYMMYY, the month and
        // year of the period's first month then of its last month, as the archiving names them.

        /// <summary>The period a folder name MMYYMMYY stands for: from the first day of its first month to the last day of its second month; false when the name is not one.</summary>
        internal static bool Periode(string name, out DateTime debut, out DateTime fin)
        {
            debut = fin = DateTime.MinValue;
            if (name == null || name.Length != 8
                || !DateTime.TryParseExact(name.Substring(0, 4), "MMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out debut)
                || !DateTime.TryParseExact(name.Substring(4), "MMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out fin))
                return false;
            fin = fin.AddMonths(1).AddDays(-1);
            return true;
        }

        /// <summary>The periods of the company's period folders, oldest first; none when the accounting has no folder.</summary>
        private List<ExerciceComptable> Exercices()
        {
            var folder = Cluster.Name == null ? null : System.IO.Path.GetDirectoryName(Cluster.Name);
            var exercices = new List<ExerciceComptable>();
            if (folder == null || !System.IO.Directory.Exists(folder)) return exercices;
            foreach (var dir in System.IO.Directory.GetDirectories(folder))
            {
                DateTime debut, fin;
                var name = System.IO.Path.GetFileName(dir);
                if (Periode(name, out debut, out fin))
                    exercices.Add(new ExerciceComptable { DateDebut = debut, DateFin = fin, Cluster = new CalneLia.Kernel.Model.Common.Cluster { Name = System.IO.Path.Combine(dir, "compta") } });
            }
            return exercices.OrderBy(e => e.DateDebut).ThenBy(e => e.DateFin).ToList();
        }

        /// <summary>The accounting's periods (ExerciceComptable), oldest first.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection BasicExercices() { return new CalneLia.Kernel.Core.CoalaType.CoalaCollection(Exercices()); }

        /// <summary>The periods as intervals of kernel day numbers (start, end), oldest first, read from position 1.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection DatesExercices
        {
            get
            {
                return new CalneLia.Kernel.Core.CoalaType.CoalaCollection(Exercices().Select(e => new CalneLia.Kernel.Core.CoalaType.IntervalleDate(
                    CalneLia.Kernel.Core.CoalaType.CoalaDateTime.Date2CoalaDate(e.DateDebut), CalneLia.Kernel.Core.CoalaType.CoalaDateTime.Date2CoalaDate(e.DateFin))).ToList());
            }
        }

        /// <summary>The last period; null when there is none.</summary>
        public ExerciceComptable DernierExercice() { return Exercices().LastOrDefault(); }

        /// <summary>The period that holds the date (a framework day number); null when none does.</summary>
        public ExerciceComptable ExerciceAu_(int date)
        {
            var day = CalneLia.Kernel.Core.CoalaType.CoalaDateTime.CoalaDate2Date(date);
            return Exercices().FirstOrDefault(e => e.DateDebut <= day && day <= e.DateFin);
        }
    }
}
