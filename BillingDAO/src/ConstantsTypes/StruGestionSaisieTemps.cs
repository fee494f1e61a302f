/*
 * Carries a collaborator, a dossier, a date range, two node flags and a document path for time
 * entry. Initialize replaces both records with new empty ones and clears the flags, but leaves the
 * dates and path as they were.
 */
using BillingDAO.Tables;
using System;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Description résumée de StruGestionSaisieTemps.
    /// </summary>
    public class StruGestionSaisieTemps
    {
        #region Membres

        public TableCollaborateurs strCol;
        public TableDossiers strDos;

        public DateTime? vDateDebut;
        public DateTime? vDateFin;

        public bool bNoeudCollabo;
        public bool bNoeudExists;

        public string szPathDocJustifsOneCollabo;

        #endregion

        public void Initialize()
        {
            this.strCol = new TableCollaborateurs();
            this.strDos = new TableDossiers();

            this.bNoeudCollabo = false;
            this.bNoeudExists = false;
        }
    }
}
