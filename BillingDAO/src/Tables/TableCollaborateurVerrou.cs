/*
 * Nullable public fields with a Clone that copies them all. Nothing checks that vCvrDateDebut
 * comes before vCvrDateFin, or that the NoEnreg and RefGuid pairs agree.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableCollaborateurVerrou
    {
        public Nullable<int> vlCvrNoEnreg;
        public Nullable<int> vlCvrNoEnregCol;
        public string vszCvrRefGuidCol;
        public Nullable<DateTime> vCvrDateDebut;
        public Nullable<DateTime> vCvrDateFin;
        /// <summary>
        /// These vi flags are Nullable&lt;int&gt;, so a test like == 1 is false both for 0 and for
        /// null.
        /// </summary>
        public Nullable<int> viCvrBloquerModifAffichagePlanning;
        public Nullable<int> viCvrAffichePlanningMissionBudgetGlobal;
        public Nullable<int> vlCvrNoEnregPrd;
        public string vszCvrRefGuidPrd;
        public string vszCvrGuid;
        public Nullable<DateTime> vCvrTimeStamp;
        public TableCollaborateurVerrou Clone()
        {
            return (TableCollaborateurVerrou)this.MemberwiseClone();
        }
    }
}
