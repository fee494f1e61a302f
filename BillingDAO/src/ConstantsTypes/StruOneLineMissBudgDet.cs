/*
 * Holds one mission budget line as two snapshots. New and Old fields cover the same product,
 * collaborator and periodicity codes, minute counts, quantième, Mbu record number and GUID
 * reference, and each side has its own date range. The New side also carries display labels, and a
 * single Bua number and GUID sit outside the pair. Initialize sets all twenty-five fields to null,
 * so one instance can be cleared and reused line after line.
 */
using System;
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineMissBudgDet
    {
            public string szLibelleActiviteNew;
            public string szNomCollaboNew;
            public string szLibellePeriodiciteNew;
            //
            public Nullable<int> vlNbreMinutesNew;
            public Nullable<int> vlNbreMinutesCumulNew;
            public Nullable<int> vlQuantiemeNew;
            public Nullable<DateTime> vDateDebutBudgetNew;
            public Nullable<DateTime> vDateFinBudgetNew;
            public Nullable<DateTime> vDateDebutBudgetOld;
            public Nullable<DateTime> vDateFinBudgetOld;
            //
            public string szCodeProduitNew;
            /// <summary>
            /// The Mbu record number and its GUID reference, kept as a string, exist on both sides,
            /// so a changed record can be seen by comparing New with Old.
            /// </summary>
            public Nullable<int> vlNoEnregMbuNew;
            public string szRefGuidMbuNew;
            //
            public string szCodePeriodiciteNew;
            public string szCodeCollaboNew;
            /// <summary>
            /// The Bua number and GUID have no New/Old pair and are kept once for the whole line.
            /// </summary>
            public Nullable<int> vlNoEnregBua;
            public string szGuidBua;
            //
            public string szCodeProduitOld;
            public string szCodeCollaboOld;
            public string szCodePeriodiciteOld;
            public Nullable<int> vlNbreMinutesOld;
            public Nullable<int> vlNbreMinutesCumulOld;
            public Nullable<int> vlQuantiemeOld;
            public Nullable<int> vlNoEnregMbuOld;
            public string szRefGuidMbuOld;
        #region +++++++++++++++++++++++++++++ PROCEDURES ET FONCTIONS ++++++++++++++++++++++++++++++++++++
        public void Initialize()
        {
            // Every field is nullable or a string, so null is the single cleared state for the
            // whole line.
            szLibelleActiviteNew = null;
            szNomCollaboNew = null;
            szLibellePeriodiciteNew = null;
            vlNbreMinutesNew = null;
            vlNbreMinutesCumulNew = null;
            vlQuantiemeNew = null;
            vDateDebutBudgetNew = null;
            vDateFinBudgetNew = null;
            vDateDebutBudgetOld = null;
            vDateFinBudgetOld = null;
            szCodeProduitNew = null;
            vlNoEnregMbuNew = null;
            szRefGuidMbuNew = null;
            szCodePeriodiciteNew = null;
            szCodeCollaboNew = null;
            vlNoEnregBua = null;
            szGuidBua = null;
            szCodeProduitOld = null;
            szCodeCollaboOld = null;
            szCodePeriodiciteOld = null;
            vlNbreMinutesOld = null;
            vlNbreMinutesCumulOld = null;
            vlQuantiemeOld = null;
            vlNoEnregMbuOld = null;
            szRefGuidMbuOld = null;
        }
        #endregion
    }
}
