/*
 * Gathers the settings and counters for one run that writes data to XML files: date range,
 * time-lock date, line count, collaborator code, file naming and path options, three update
 * filters and record counters. Initialize is empty, so every field keeps its C# default (null, 0
 * or false) until a caller sets it.
 */
using System;
using Microsoft.VisualBasic;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Information sur les nombres de lignes recupérées et lues  
    /// </summary>
    public class StruXmlWriteTP
    {
        // pour generation du XMl dynamique en RTF
        public DateTime? vDateDebWriteXml;
        public DateTime? vDateFinWriteXml;
        public DateTime? vDateVerrouTemporelWriteXml;
        public int? vlNbreLignesWriteXml;
        public string szCodeCollaboWriteXml;
        public string szFileNameXmlTP;
        public int lNbreFilesXml;
        public bool bProdModifXml;
        public bool bOneFileXml;
        public bool bTransfererAllPmd;
        public int iLignesEnvoyeesMdb;
        /// <summary>
        /// The three filter clauses are kept as separate strings.
        /// </summary>
        public string szQryWhereForUpdate1;
        public string szQryWhereForUpdate2;
        public string szQryWhereForUpdate3;
        public bool bFileNameXmlDefini;
        public bool bRenvoyerLignesNonRecues;
        public int lNoDernEnregPmd;
        public int iTypeFileNameXmlTP;
        public int iTypeFilePathXmlTP;

        public void Initialize()
        {

        }
    }

}
