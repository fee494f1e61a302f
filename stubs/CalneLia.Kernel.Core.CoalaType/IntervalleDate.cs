// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>An interval of kernel day numbers.</summary>
    public class IntervalleDate
    {
        private readonly int debut;
        private readonly int fin;

        public IntervalleDate(int debut, int fin)
        {
            this.debut = debut;
            this.fin = fin;
        }

        public int Debut() { return debut; }
        public int Fin() { return fin; }
    }
}
