// Stand-in for the maker's CalneLia.Edi.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Edi.Services
{
    public class EdiConfig
    {
        public dynamic EndPoint { get; set; }
        public dynamic SoapEndPoint { get; set; }
        public dynamic JdcSoapEndPoint { get; set; }
        public dynamic RootDirectory { get; set; }
        public dynamic BankStatementsDirectory { get; set; }
    }
}
