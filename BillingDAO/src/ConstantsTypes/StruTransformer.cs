/*
 * Bundles state that travels as one value: an argument holder, a path holder, five ADODB
 * recordsets, a dossier table object, and several path strings, counters and flags. The
 * constructor only stores the two DAO objects. Initialize must run before strArg, strDosNew or the
 * recordsets are used, because until then those fields are null. Initialize builds strArg from the
 * stored DAO objects and replaces the other objects with new ones, while the path strings,
 * counters and flags keep their values.
 */
using System;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruTransformer
    {
        public StruArg strArg;

        public StruPathEntGrp strPathEntGrp;

        public Recordset rcdDosNew;

        public Recordset rcdCpoOld;

        public Recordset rcdCpoNew;

        public Recordset rcdCpcOld;

        public Recordset rcdCpcNew;

        public TableDossiers strDosNew;

        public string szContactId;

        public DateTime? vLastWriteTime;

        public int iNumFileDest;

        public string szPathFileNameTxt;

        public string szPathDestination;

        public string szPathOrigineRacine;

        public string szPathOrigineGroupe;

        public int lNbreDossiersSuppr;

        public bool bWriteResultInFileTxt;

        public string szPathCompletGroupeDossier;

        public string szPathRestantGroupeDossier;

        public string szPathRacineGroupeDossier;

        public int lNbreDossiersCopies;

        public int lNbreEntitesCopies;

        public int lNbreCollabosCopies;

        /// <summary>
        /// Kept only so Initialize can build strArg; no other member here reads these two
        /// properties.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores the dependencies without checking them; a null is only passed on later to
        /// StruArg.
        /// </summary>
        public StruTransformer(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            // strArg has to be built here from the stored DAO objects before its own Initialize
            // call below can run.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);

            strPathEntGrp = default(StruPathEntGrp);

            strArg.Initialize();

            strPathEntGrp.Initialize();

            strDosNew = new TableDossiers();

            // Each call creates fresh, unopened ADODB recordsets and replaces whatever objects
            // these fields held before.
            rcdDosNew = new RecordsetClass();

            rcdCpoOld = new RecordsetClass();

            rcdCpoNew = new RecordsetClass();

            rcdCpcOld = new RecordsetClass();

            rcdCpcNew = new RecordsetClass();
        }
    }
}
