/*
 * Holds one row of an alerts list: display values (origin, date, folder, mission millesime,
 * activity, hours and two check states), the record numbers of linked rows, and a line colour.
 * Initialize empties every field, sets the booleans to false and resets the colour to the default
 * value.
 */
#region Usings

using System;
using System.Drawing;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLinePlannAlertes
    {
        public string   vszOrigine;

        public DateTime? vDate;
        public string   vszLibelleDossier;
        public string   vszMissionMillesime;
        public string   vszLibelleActivite;
        public int?     vlNombreHeures;
        /// <summary>
        /// bChkFait is the current check state; bChkFaitOld further down keeps a second copy, so
        /// comparing the two shows whether the check changed.
        /// </summary>
        public bool     bChkFait;
        public bool     bChkSaisieTemps;

        public int?     vlTagNoEnreg;
        public int?     vlTacNoEnreg;
        public int?     vlAnpNoEnreg;
        public int?     vlPamNoEnreg;
        public int?     vlBagNoEnreg;
        public int?     vlBuaNoEnreg;
        public int?     vlMisNoEnreg;
        public int?     vlPrdNoEnreg;
        public int?     vlColNoEnreg;
        public int?     vlCoaNoEnreg;

        public string   vszTypeGestionBudgetMission;
        public bool     bChkFaitOld;
        /// <summary>
        /// Nullable, so an unknown count stays distinct from a count of zero.
        /// </summary>
        public int?     vlNbreEnregInPro;
        public string   vszTbaOrigData;
        public Color    colorLine;          //Couleur des lignes
        
        public void Initialize()
        {
            vszOrigine = null;
            vDate = null;
            vszLibelleDossier = null;
            vszMissionMillesime = null;
            vszLibelleActivite = null;
            vlNombreHeures = null;
            bChkFait = false;
            bChkSaisieTemps = false;
            vlTagNoEnreg = null;
            vlTacNoEnreg = null;
            vlAnpNoEnreg = null;
            vlPamNoEnreg = null;
            vlBagNoEnreg = null;
            vlBuaNoEnreg = null;
            vlMisNoEnreg = null;
            vlPrdNoEnreg = null;
            vlColNoEnreg = null;
            vlCoaNoEnreg = null;
            vszTypeGestionBudgetMission = null;
            bChkFaitOld = false;
            vlNbreEnregInPro = null;
            vszTbaOrigData = null;
            // new Color() gives the default, empty colour, whose alpha is zero, rather than black.
            colorLine = new Color();
        }
    }
}
