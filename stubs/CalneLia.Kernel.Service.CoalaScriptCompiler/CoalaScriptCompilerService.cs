// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Service.CoalaScriptCompiler
{
    /// <summary>The script compiler service: no compiler ships here, so it answers with the reason.</summary>
    public class CoalaScriptCompilerService : CalneLia.CoalaScript.Compiler.Contract.ICoalaScriptCompilerService
    {
        public string Compile(string script)
        {
            return "no script compiler in this build";
        }
    }
}
