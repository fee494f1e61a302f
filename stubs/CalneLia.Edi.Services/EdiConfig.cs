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
        public string EndPoint { get; set; }
        public string SoapEndPoint { get; set; }
        public string JdcSoapEndPoint { get; set; }
        public string RootDirectory { get; set; }
        public string BankStatementsDirectory { get; set; }
    }
}
