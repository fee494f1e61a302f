// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business.Impl
{
    public class EdiManager
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public EdiManager(params object[] args)
        {
        }

        public EdiManager()
        {
        }

        /// <summary>Whether tasks wait to be sent to or received from the EDI portal: the stand-in site has no EDI portal, so none.</summary>
        public bool ExistsTasksSendToEdiPortalOrReceiveFromEdiPortal()
        {
            return false;
        }
        /// <summary>Whether the EDI service answers: the stand-in site has no EDI portal, so it does not.</summary>
        public bool GetCheckServiceEDI()
        {
            return false;
        }
    }
}
