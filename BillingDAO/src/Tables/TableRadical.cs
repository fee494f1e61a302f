/*
 * Holds one record made of a table name, a few strings and many integer flags, all nullable and
 * unchecked. Clone returns a memberwise copy, and every field is a string or nullable value, so
 * the copy and the source never share state.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableRadical
    {
        #region Variables membres
        public int? vlRadNoEnreg;
        public string vszRadNomTable;
        public string vszRadRadical;
        public string vszRadFieldGuid;
        /// <summary>
        /// From here to viRadTableWithTriggerEvent the flags are int?, not bool. Any integer or
        /// null fits, and this class gives no value a meaning.
        /// </summary>
        public int? viRadSynchronisation;
        public int? viRadSynchroWithSpi;
        public int? viRadSynchroPortableVersServeur;
        public int? viRadTableGestionCabinet;
        public int? viRadTableSysteme;
        public int? viRadTableEspaceExpert;
        public int? viRadTableObligationsLegales;
        public int? viRadTableDonneesCommunes;
        public int? viRadTableBudgetsPlannings;
        public int? viRadTableComptabilite;
        public int? viRadTableLettreMission;
        public int? viRadSynchroPartielleDeleteEnregWithSpi;
        public int? viRadTruncateTable;
        /// <summary>
        /// Unlike the flags around it, this field holds an ordering number, and nothing here checks
        /// that it is unique.
        /// </summary>
        public int? vlRadOrderTruncateTable;
        public int? viRadTableObligationsLegalesAccess;
        public int? viRadTableTemporaire;
        public int? viRadTableTemporaireWithCodeApplication;
        public int? viRadTableTemporaireWithCodeAppliAndDoss;
        public int? viRadTableTempoWithCodeAppliAndDossMiss;
        public int? viRadTableWithTriggerEvent;
        public DateTime? vRadTimeStamp;
        public string vszRadGuid;
        #endregion

        public TableRadical Clone()
        {
            return (TableRadical)this.MemberwiseClone();
        }
    }
}
