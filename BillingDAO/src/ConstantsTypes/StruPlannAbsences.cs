#region Usings

using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Filters for showing a collaborator's absences.
    /// </summary>
    public class StruPlannAbsences
    {
        public string   vszCodeCollaboAbs;
        
        public DateTime? vJourForAbsenceFrm;
        public DateTime? vDateDebutMonthFrm;                    //Mois de dernier affichage
        public DateTime? vDateFinMonthFrm;                      //Date de fin d'affichage
        
        public bool     bAfficherAbsencesAnneeFrm;              //Raz filtre pour afficher les absences pour le reste de l'année
        
        public void Initialize()
        {
            
        }
    }
}
