/*
 * Holds one weekly grid line for a collaborator. It has start-hour text and number, week number,
 * year and week start date. For each of seven day suffixes, Dim through Sam, it stores a date and
 * a cell string. Initialize leaves every field null.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTpo01
    {
        public string vszTpoCodeCollabo;
        public string vszTpoLibelleCollabo;
        public string vszTpoHeureDebCh;
        public int? vlTpoHeureDebNb;
        public int? vlTpoNoSemaine;
        public int? vlTpoAnnee;
        public DateTime? vTpoDateDebSem;
        public DateTime? vTpoDateDim;
        public string vszTpoCelluleDim;
        public DateTime? vTpoDateLun;
        public string vszTpoCelluleLun;
        public DateTime? vTpoDateMar;
        public string vszTpoCelluleMar;
        public DateTime? vTpoDateMer;
        public string vszTpoCelluleMer;
        public DateTime? vTpoDateJeu;
        public string vszTpoCelluleJeu;
        public DateTime? vTpoDateVen;
        public string vszTpoCelluleVen;
        public DateTime? vTpoDateSam;
        public string vszTpoCelluleSam;
        /// <summary>
        /// vlTpoHeureDebNbPcdt is separate from vlTpoHeureDebNb; nothing here copies one into the
        /// other.
        /// </summary>
        public int? vlTpoHeureDebNbPcdt;
        public void Initialize()
        {

        }
    }

}
