/*
 * Describes one SEPA direct-debit file: its name without extension, full path, file and debit
 * numbers each held as text and as an integer, date, grid title and title flag.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruFileSepa
    {
        public string szFilePrlvtWithoutExtension; // FILE_2017-04-27-13h08
        public string szPathFileNamePrlvt;

        public string vszNoFilePrlvt; // "247"
        public int? vlNoFilePrlvt; // 247
        public string vszNoPrlvt; // "73"
        public int? vlNoPrlvt; // 73
        public DateTime? vDateFilePrlvt; // 2017-04-07 13:15:57.822
        public string vszTitreGrid; // Fichier PRLVT n° 73 le 07/04/2017 à 13H15
        public bool bTitre;


        /// <summary>
        /// Clears everything except szFilePrlvtWithoutExtension, so the base file name outlives a
        /// reset while the numbers, date and title are rebuilt.
        /// </summary>
        public void RazSomeAttributes()
        {
            szPathFileNamePrlvt = null;

            vszNoFilePrlvt = null;
            vlNoFilePrlvt = null;
            vszNoPrlvt = null;
            vlNoPrlvt = null;
            vDateFilePrlvt = null;
            vszTitreGrid = null;
            bTitre = false;
        }

        /// <summary>
        /// Sets nothing, so only RazSomeAttributes clears fields.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
