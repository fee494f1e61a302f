/*
 * Chooses the address written on each Ter row. It always starts from the client folder's address
 * in strDos, and may replace it with the address of the invoice's first mission. It also stores
 * that mission's millésime code, whether or not an invoice was found.
 * TransfRelevesRelancesInTempEditRelance calls it before every Ter row.
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.RelevesRelances;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;

namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        #region Rens Enregistrement

        /// <summary>
        /// The address defaults to the client folder's address. The mission address replaces it
        /// only when an invoice was found, the mission address option is set, and the first mission
        /// has a readable address.
        /// </summary>
        private void RechercheAdresseRelevesRelancesOneFacture(ref StruRelevesRelances strRelevesRelancesArg)
        {
            Tables.TableMissions strMisLocal = new Tables.TableMissions();
            Tables.TableMissionAutre strMadLocal = new Tables.TableMissionAutre();
            Tables.TableMissionCode strMicLocal = new Tables.TableMissionCode();
            Tables.TableMissionMillesime strMimLocal = new Tables.TableMissionMillesime();
            Tables.TableAdresses strAdrLocal = new Tables.TableAdresses();
            bool bMissionTrouveeLocal;

            //Le client
            strRelevesRelancesArg.vszTerAdrRue1 = strRelevesRelancesArg.strDos.vszDosAdresse1;
            // Reset from the folder on each call, so a mission address from the previous line
            // never carries over.
            strRelevesRelancesArg.vszTerAdrRue2 = strRelevesRelancesArg.strDos.vszDosAdresse2;
            strRelevesRelancesArg.vszTerAdrRue3 = strRelevesRelancesArg.strDos.vszDosAdresse3;
            strRelevesRelancesArg.vszTerAdrCodePostal = strRelevesRelancesArg.strDos.vszDosCodePostal;
            strRelevesRelancesArg.vszTerAdrVille = strRelevesRelancesArg.strDos.vszDosVille;
            //La mission
            bMissionTrouveeLocal = this.ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strRelevesRelancesArg.strArg, strMisLocal, strMadLocal, strMicLocal, strMimLocal, strRelevesRelancesArg.strFac.vlFacNoEnreg);
            // Millesime
            strRelevesRelancesArg.vszTerLigneMillesimeFacture = strMimLocal.vszMimCodeMillesime;

            if (strRelevesRelancesArg.bFactureExiste == true)
            {
                if (strRelevesRelancesArg.strRelevesRelancesXml.bEditionAvecAdresseMission == true)
                {
                    if (bMissionTrouveeLocal == true)
                    {
                        // A zero or null address number means the mission has no linked address.
                        if (this.ClassesDAO.CopyLibrary.lfNullZero(strMadLocal.vlMiaNoEnregAdr) != 0)
                        {
                            strAdrLocal.vlAdrNoEnreg = strMadLocal.vlMiaNoEnregAdr;
                            // If the address record is not found, the folder address stays.
                            if (this.ClassesDAO.RechEnregTables.bRechEnregTableAdresses(strRelevesRelancesArg.strArg, strAdrLocal) == true)
                            {
                                strRelevesRelancesArg.vszTerAdrRue1 = strAdrLocal.vszAdrNomVoie;
                                strRelevesRelancesArg.vszTerAdrRue2 = strAdrLocal.vszAdrAdresse2;
                                strRelevesRelancesArg.vszTerAdrRue3 = strAdrLocal.vszAdrAdresse3;
                                strRelevesRelancesArg.vszTerAdrCodePostal = strAdrLocal.vszAdrCodePostal;
                                strRelevesRelancesArg.vszTerAdrVille = strAdrLocal.vszAdrVille;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
