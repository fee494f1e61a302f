namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Structure pour les droits des collaborateurs dans la base de temps
    /// </summary>
    public class StruDroitsCollPriberel
    {
        // droits spécifiques à la Base de temps
        public bool bDroitsAucunPriberelFrm;
        /// <summary>
        /// All rights default to false, as Initialize sets nothing; a fresh instance grants no
        /// right until the caller sets them.
        /// </summary>
        public bool bDroitsLectureSeulePriberelFrm;
        public bool bDroitAdmPriberel;
        public bool bDroitManager;
        public bool bDroitVoirLesPlansDeCharges;
        public bool bDroitValorisationPriberel;
        // droits spécifiques à la facturation de la base de temps : facturation auto, situations auto...
        public bool bDroitsAucunFactFrm;
        public bool bDroitsLectureSeuleFactFrm;
        public bool bDroitAdmFact;
        public bool bAffAndCalcPrixRevientForTP;

        /// <summary>
        /// Empty on purpose in effect: reset relies on creating a new instance rather than on this
        /// method.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
