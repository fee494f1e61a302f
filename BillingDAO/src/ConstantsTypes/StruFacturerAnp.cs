/*
 * Working state for the screen that bills activity records. It groups the mission tables, a
 * filter, two recordsets, and two output destinations keyed "tpr" and "tru". It also tracks grid
 * position and display flags. The constructor creates lNoEnregProTab, and Initialize allocates
 * everything else.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ADODB;
using Application = System.Windows.Forms.Application;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using DAO;
using Recordset = ADODB.Recordset;
using TextBox = System.Windows.Forms.TextBox;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    public class StruFacturerAnp { public StruTablesMission strTablesMission; public StruFacturerAnpFiltre strFacturerAnpFiltre; public ADODB.Recordset rcdRef; public ADODB.Recordset rcdValo;
        public StruRcdDest strRcdDestTpr; public StruRcdDest strRcdDestTru; public int lNoEnregTru; public int lNoEnregTpr; public string szCodeCollaboSaisieTP;
        public bool bMajEtatFromSaisieTemps; public bool bColumnChkProNonRevalorisableVisible; public bool bReaffTableauAfterModif;
        public bool bExistsDatasFOACInGrid; public bool bDatasLineRecorded; public int lColumnIndexCurrentCell; public int lRowIndexCurrentCell; public int lNoLineRechOnGrid;
        public List<int> lNoEnregProTab; public int lNbreEnreg;
        
        #region Constructeurs
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// The list is created only here, so Initialize does not empty it. Record numbers added
        /// before a second Initialize call are still there afterwards.
        /// </summary>
        public StruFacturerAnp(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        { ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO; lNoEnregProTab = new List<int>(); } 
        #endregion

        public void Initialize()
        { strTablesMission = new StruTablesMission(); strFacturerAnpFiltre = new StruFacturerAnpFiltre();
            rcdRef = new ADODB.Recordset(); rcdValo = new ADODB.Recordset();
            strRcdDestTpr = new StruRcdDest(ArgumentsDAO, ClassesDAO); strRcdDestTru = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            // Each StruRcdDest must be initialised with its key before use. Note that "tru" is
            // also the key of StruTempsDuSite.strRcdDestTru.
            strTablesMission.Initialize(); strFacturerAnpFiltre.Initialize(); strRcdDestTpr.Initialize("tpr"); strRcdDestTru.Initialize("tru");
            bColumnChkProNonRevalorisableVisible = true; bReaffTableauAfterModif = false;
            bExistsDatasFOACInGrid = false; bDatasLineRecorded = false; bMajEtatFromSaisieTemps = false;
            // Only these flags and the collaborator code are reset; the counters and grid indexes
            // keep their previous values.
            szCodeCollaboSaisieTP = null;
        }
    }
}
