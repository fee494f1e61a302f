/*
 * Holds one record in public nullable fields, each null until assigned, and returns an independent
 * copy from Clone.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableAcRecChgtMiss
    {

        public int? vlAmiNoEnreg;
        public int? vlAmiNoEnregCmi;
        public string vszAmiCodeCollabo;
        public DateTime? vAmiDateEnvoi;
        public int? viAmiReceptionAR;
        public DateTime? vAmiDateReception;

        public void Initialize()
        {
        }

        public TableAcRecChgtMiss Clone()
        {
            // The cast is needed because MemberwiseClone returns object.
            return (TableAcRecChgtMiss)this.MemberwiseClone();

        }

    }





}
