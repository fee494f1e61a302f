/*
 * Holds two table records, permission flags, display strings and a nullable date. Initialize
 * creates fresh records, clears four permission flags and bAffAndCalcPrixRevientForTP, and sets
 * the date to null.
 */
using System;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{ 
  /// <summary>
  /// Summary description for StruGestCollOnLoadForm.
  /// </summary>
  public class StruGestCollOnLoadForm
  {
    public TableDroitUtilisateur strBvc;
    public TableCollaborateurs strCol;
    public bool      bDroitsLectureSeuleAdmPriberel;
    public bool      bDroitsAucunAdmPriberel;
    public bool      bDroitsLectureSeuleAdmFact;
    public bool      bDroitsAucunAdmFact;
    /// <summary>
    /// Initialize does not reset this flag or the next two, nor the three strings, so a reused
    /// instance keeps their previous values; on a new instance they are false or null.
    /// </summary>
    public bool      bDroitAdministrateurFacturation;
    public bool      bDroitAdministrateurBudgets;
    public bool      bDroitManager;
    public bool      bAffAndCalcPrixRevientForTP;
    public string    szNomCollabo;
    public string    szFinTitreFenForFact;
    public string    szFinTitreFenForPriberel;
    public DateTime? vPeriodeFinCoala;
    //
    public void Initialize()
    {
      strBvc                                   = new TableDroitUtilisateur();
      strCol                                   = new TableCollaborateurs();
      bDroitsLectureSeuleAdmPriberel                 = false;
      bDroitsAucunAdmPriberel                        = false;
      bDroitsLectureSeuleAdmFact                = false;
      bDroitsAucunAdmFact                       = false;
      bAffAndCalcPrixRevientForTP               = false;
      vPeriodeFinCoala                         = null;
    }
  }
}
