/*
 * Holds one record of comments, flags, version numbers and a date, all nullable. Unlike the
 * sibling classes it has no Clone method, so any copy must be built field by field.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableVersion
    {
        #region Variables membres
        public string szVrsCommentaire;
        public int? iVrsBasePortable;
        public int? iVrsSynchroEnCours;
        public string szVrsGuid;
        public string szVrsNomApplication;
        public int? lVrsNoVersionPatchFileSql;
        public int? lVrsNoVersionPatchInterne;
        public int? lVrsNoVersionAppliInterne;
        public DateTime? vVrsDateHeureFusion;
        public int? iVrsSynchroPortableVersServeurRealisee;
        public int? iVrsSynchroServeurVersPortableTruncate;
        #endregion
    }
}
