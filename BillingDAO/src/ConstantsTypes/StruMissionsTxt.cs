/*
 * Holds the text fields of one mission record as strings, along with a file number, a record
 * counter and an ADO Recordset. Initialize only creates a new, unopened Recordset; the strings
 * stay null and the numbers zero until they are set.
 */
using ADODB;

namespace BillingDAO.ConstantsTypes
{
    public class StruMissionsTxt
    {
        public int                          iNumFileTxt;

        public string 						szBuffer;
        public string 						szCodeEntiteTxt;
        public string 						szCodeGroupeTxt;
        public string 						szCodeDossierTxt;
        public string 						szCodeMissionTxt;
        public string 						szCodeMillesimeTxt;
        public string 						szLibelleMissionTxt;
        public string 						szNoEnregMisTxt;
        public string 						szCodeModeValorisation;
        public string 						szNomSite;
        public string 						szMisGuid;
        public string 						szClefVao;
        public string 						szMoisVao;
        public string 						szPrixUnitaireVenteVao;

        public int 						    lNoEnregTempMission;

        public Recordset 					rcdTempMisADO;

        public void Initialize()
        {
            rcdTempMisADO = new Recordset();
        }
    }
}
