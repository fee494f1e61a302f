/*
 * Gathers the working state of an accounting export: a text file and two XML files with their file
 * numbers and open flags, account and analytic section codes, ADO recordsets and table-row
 * structures. Initialize builds five new recordsets and five new row structures and sets both enum
 * selectors to None; until it runs, those recordsets and structures are null. File numbers, flags,
 * strings and dates are not touched by Initialize, so they keep whatever a previous use left in
 * them.
 */
using System;

using ADODB;

using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ConstantsTypes
{
    public class StruComptaFact
    {
        // ========================== Fichier Compta ==================================
        public int iNumFileComptaTxt;
        public bool bCanWriteInFileComptaTxt;
        public bool bPrepareFileComptaTxt;
        public bool bOpenFileComptaTxt;
        public string vszPathNameFileResultTxtComptaFrm;

        // ========================== Fichier XML Compta ==============================
        public string szFileNameGenerXmlCompta;
        public string szPathFileNameGenerXmlCompta;
        public int iNumFileGenerXmlCompta;
        public bool bOpenFileGenerXmlCompta;

        public string szPathFileNameGenerLstXmlCompta;
        public int iNumFileGenerLstXmlCompta;
        public bool bOpenFileGenerLstXmlCompta;

        public string vszCompteLfa;
        public string vszCodeSectionAnalytique;
        /// <summary>
        /// Nullable, so an absent amount (null) stays distinct from an amount of zero.
        /// </summary>
        public double? vlfMontantHTOneCptSect;

        public string szLocCompteTVA;   // Compte de la TVA dans Sublimo
        public string szLocSectAnaTVA;  // Section analytique de la TVA dans Sublimo

        public string szCodeJournalLoc;

        public string szLocCompteDefautAcompteDeduit;       // Compte par défaut à l'achat en paiement d'acompte
        public string szLocCompteDefautTVAAcompteDeduit;    // Compte par défaut TVA à l'achat en paiement d'acompte

        public string szLocCodeSectAnaDefautAcompteDeduit;      // Section analytique l'achat en paiement d'acompte
        public string szLocCodeSectAnaDefautTVAAcompteDeduit;   // Section analytique TVA à l'achat en paiement d'acompte

        public string szLibelleComptabilisationLoc;
        public string szLibelleFromLfa;

        // Ajouté le 03/07/2013 (Ne pas initialiser à true)
        public bool bOpenRcdTimWithEcrituresTimOk;

        // Ajouté le 26/08/2013
        public EnumTimOpenRecordSet enumTimOpenRecordSet;
        public EnumDatasFromEcheancierForCompta enumDatasFromEcheancierForCompta;

        /// <summary>
        /// Both bounds are nullable and Initialize does not clear them.
        /// </summary>
        public DateTime? vOpenRcdTimDateDebut;
        public DateTime? vOpenRcdTimDateFin;

        public bool bEcrituresMP100;

        /// <summary>
        /// Each recordset is a separate object, so one can be open while another is read;
        /// Initialize replaces them all with new, unopened ones.
        /// </summary>
        public ADODB.Recordset rcdExeADO;
        public ADODB.Recordset rcdTimOrig;
        public ADODB.Recordset rcdTimADOJournal;
        public ADODB.Recordset rcdTimEcheancierForCompta;
        public ADODB.Recordset rcdTimTestMultiEcheance;

        /// <summary>
        /// Record number and error text for one line of the import table are plain values and are
        /// not reset by Initialize.
        /// </summary>
        public int lNoEnregTim;
        public string szErrUneLigneTim;

        public bool bCompteAuxiliaire;
        public string szCompteGalCptAux;
        public string szCompteAuxiliaire;

        public TableTempImportMP100 strTim;
        /// <summary>
        /// Two distinct instances of the same row type: filling one leaves the other as it was.
        /// </summary>
        public TableTempImportMP100 strTimForCompta;
        public TableTempRIB strTir;
        public TableExercices strExe;
        public TableComptes strCpt;

        // ============================================================================================
        public void Initialize()
        {
            strTim = new TableTempImportMP100();
            strTimForCompta = new TableTempImportMP100();

            strTir = new TableTempRIB();
            strExe = new TableExercices();
            strCpt = new TableComptes();
            
            // Each Initialize call puts both selectors back to None.
            enumDatasFromEcheancierForCompta = EnumDatasFromEcheancierForCompta.None;
            enumTimOpenRecordSet = EnumTimOpenRecordSet.None;

            rcdExeADO = new ADODB.Recordset();

            rcdTimOrig = new ADODB.Recordset();
            rcdTimADOJournal = new ADODB.Recordset();
            rcdTimEcheancierForCompta = new ADODB.Recordset();
            rcdTimTestMultiEcheance = new ADODB.Recordset();

        }
    }
}
