#region Usings

using BillingDAO.LibrariesBdd;
using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Calendar editing state; the type-week period is checked against the range
    /// vDateDebutForPttFrm to vDateFinForPttFrm.
    /// </summary>
    public class StruPlannCalendCld
    {
        public int? vlNoEnregCal;
        
        public DateTime? vDateDebutMonthOfDbComboFrm;               //Mois de dernier affichage
        public DateTime? vDateDebutMonthFrm;                        //Mois de dernier affichage
        public DateTime? vDateFinMonthFrm;                          //Date de fin d'affichage
        
        public bool bAfficherCalendCldOnYearFrm;                    //Raz filtre pour afficher le calendrier pour le reste de l'année
        
        public int? vlPtmNombreMinutesTempsAdministratif;            //Si nécessaire, temps administratif de la période du calendrier
        public DateTime? vDateDebutForPttFrm;                             //Date debut de la période confrontée
        public DateTime? vDateFinForPttFrm;                               //Date de fin de la période confrontée
        
        /// <summary>
        /// Message used when that check fails; Initialize does not clear it.
        /// </summary>
        public string  szMessForPtt;                                //Message d'erreur
        
        public void Initialize()
        {
            vlPtmNombreMinutesTempsAdministratif = null;
        }
    }
}
