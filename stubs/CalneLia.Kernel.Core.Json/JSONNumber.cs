// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Globalization;

namespace CalneLia.Kernel.Core.Json
{
    public class JSONNumber : JSONAbstract
    {
        public double Value { get; set; }
        public JSONNumber(double value) { Value = value; }
        public override double _Number { get { return Value; } }
        public override string PrintString() { return Value.ToString("R", CultureInfo.InvariantCulture); }
    }
}
