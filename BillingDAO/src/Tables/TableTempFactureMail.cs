/*
 * Holds one record of codes, labels, an amount and send details, all nullable. Clone yields a
 * separate memberwise copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableTempFactureMail
    {
        #region Variables membres
        public string vszTfzNoPoste;
        public string vszTfzCodeApplication;
        public int? vlTfzNoEnreg;
        public int? vlTfzIdentifiantFacture;
        public int? vlTfzNoEnregFac;
        public int? vlTfzNoEnregFma;
        public string vszTfzCodeEntite;
        public string vszTfzLibelleEntite;
        public string vszTfzCodeGroupe;
        public string vszTfzCodeDossier;
        public string vszTfzLibelleDossier;
        public string vszTfzCodeMission;
        public string vszTfzLibelleMission;
        public string vszTfzCodeMillesime;
        public string vszTfzCodeCollabo;
        public string vszTfzLibelleCollabo;
        /// <summary>
        /// Each NoEnreg int field here has a RefGuid string partner at the end of the class, and
        /// nothing keeps each pair consistent.
        /// </summary>
        public int? vlTfzFmaNoEnregCol;
        public string vszTfzNoPieceFacture;
        public double? vlfTfzMontantTTCFacture;
        /// <summary>
        /// The send date and address are plain nullable values, and the flag below is set
        /// independently of them.
        /// </summary>
        public DateTime? vTfzFmaDateEnvoiMail;
        public string vszTfzFmaAdresseEmailEnvoi;
        public string vszTfzDosEmail;
        public int? viTfzFactureEnvoyeeParMail;
        public string vszTfzRefGuidFac;
        public string vszTfzRefGuidFma;
        public string vszTfzRefGuidCol;
        #endregion

        public TableTempFactureMail Clone()
        {
            return (TableTempFactureMail)this.MemberwiseClone();
        }
    }
}
