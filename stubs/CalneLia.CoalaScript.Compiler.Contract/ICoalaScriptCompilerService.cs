// Stand-in for the maker's the maker's script compiler contract: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.CoalaScript.Compiler.Contract
{
    /// <summary>The script compiler's WCF contract.</summary>
    [System.ServiceModel.ServiceContract]
    public interface ICoalaScriptCompilerService
    {
        [System.ServiceModel.OperationContract]
        string Compile(string script);
    }
}
