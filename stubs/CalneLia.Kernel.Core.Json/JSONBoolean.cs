// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Json
{
    public class JSONBoolean : JSONAbstract
    {
        private bool value;
        public JSONBoolean(bool value) { this.value = value; }
        public override bool BoolValue { get { return value; } set { this.value = value; } }
        public override string PrintString() { return BoolValue ? "true" : "false"; }
    }
}
