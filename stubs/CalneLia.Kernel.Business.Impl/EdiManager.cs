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

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ExistsTasksSendToEdiPortalOrReceiveFromEdiPortal(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetCheckServiceEDI(params object[] args)
        {
            return null;
        }
    }
}
