#region Usings

using System;

#endregion

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Parameters for assigning an activity in the planning view; times are counted in minutes.
    /// </summary>
    public class StruPlannForAffecter
    {
        public string szCodeCollaboForAffecter;
        /// <summary>
        /// The day is taken as starting at 4 in the morning, so entries made just after midnight
        /// still count toward the previous day.
        /// </summary>
        public DateTime? vJourForAffecter;                      //Jour commençant à 4H du matin
        public DateTime? vDateDebutMonthOfDbCombo;              //Mois concerné dans la TableDbcOrigineData
        
        public DateTime? vDateDebutMonthForAffecter;            //Mois de debut du planning
        public DateTime? vDateFinMonthForAffecter;              //Mois de fin du planning
        
        public bool bAffColonneDateForAffecter;                 //Permet d'afficher la colonne date pour les autres vues que celle du jour
        
        /// <summary>
        /// Minutes from midnight, so 9:30 is 570. The duration is end minus start: 570 to 660 gives
        /// 90.
        /// </summary>
        public int? vlMinHeureDebutForAffecter;                 //Heure en minutes de debut d'affectation
        public int? vlMinHeureFinForAffecter;                   //Heure en minutes de fin d'affectation
        public int? vlDureeMinutesForAffecter;                  //Durée en minutes de l'affectation
        public string  vszCodeProduitForAffecter;               //Produit de l'activité
        
        public string szCodeAppliForAffecter;                   //Code de l'application
        
        public bool bAfficheCollaboPlanningGlobalForAffecter;   //Permet d'afficher les collabos du cabinet à l'ouverture de la fenêtre au lieu de ceux de l'équipe
        
        public int? vlNoEnregPamForAffecter;                    //Pointeur dans la table ProMission utilisé pour une activité prévisionnelle

        /// <summary>
        /// Sets the application code used for every assignment made through this holder.
        /// </summary>
        public void Initialize()
        {
            szCodeAppliForAffecter = "PLANN_UN_COLLABO_ADD_TAC";
        }
    }
}
