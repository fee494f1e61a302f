/*
 * Builds the text of one EXECUTE call to procGIUpdateInsertLigneProduction from the production,
 * category, collaborator, product and mission values held in public fields. A caller runs
 * Initialize to give every table field a fresh instance, fills those instances, sets
 * gbTestLignesFacturees, and then asks szExecProcGIUpdateInsertLigneProduction for the statement.
 * Nothing here sends the statement to the database. The builder reads the fields only when it is
 * called, so the call must come after they are filled; ClassesDAO.Library formats each value for
 * SQL.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.LibrariesBdd
{
    public class ClsUpdateProduction01
    {
        /// <summary>
        /// Mission context; the builder reads its entity, group, dossier, mission (code and label)
        /// and millesime members, in that order.
        /// </summary>
        public StruTablesMission strTablesMission;
        public TableProduction strPro;
        /// <summary>
        /// Two separate category instances of the same type: strCafPro's code is sent before
        /// strCafPrd's, so swapping them would swap the two procedure parameters.
        /// </summary>
        public TableCategorieFamille strCafPro;
        public TableCategorieFamille strCafPrd;
        public TableCollaborateurs strCol;
        public TableProduits strPrd;
        public TableProduitTer strPte;
        public TableProduitAutre strPra;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Sent to the procedure as an integer; Initialize does not reset it, so it keeps whatever
        /// value the last caller set.
        /// </summary>
        public bool gbTestLignesFacturees;
        public ClsUpdateProduction01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// The statement passes its values by position, so the concatenation order must follow the
        /// procedure's parameter list; inserting or moving one value shifts every later one. No
        /// comma is concatenated here, so any separator between values comes from the Library
        /// helpers.
        /// </summary>
        public string szExecProcGIUpdateInsertLigneProduction()
        {
            // The first value sent is the currency decimal count itself, and the same count rounds
            // the three amounts. The two quantities use a fixed 2 decimals. The label is cut with
            // Mid to its first 100 characters: a 150-character label sends characters 1 to 100,
            // and a shorter one goes unchanged. Only the final value passes false as its extra
            // argument.
            return "EXECUTE procGIUpdateInsertLigneProduction " +
                   ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()) +
            //strPro.vProDate
                   ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPro.vProDate) +
            //strPro.vProDateFacturationUlterieure
                   ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPro.vProDateFacturationUlterieure) +
            ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strDosEntite.vszDosCodeDossier) +
                   ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strGrp.vszGrpCodeGroupe) +
                   ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strDosDossier.vszDosCodeDossier) +
                   ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strMic.vszMicCodeMission) +
                   ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strMic.vszMicLibelleMission) +
                   ClassesDAO.Library.szRenvChaineSQL(strTablesMission.strMim.vszMimCodeMillesime) +
                   ClassesDAO.Library.szRenvChaineSQL(strCafPro.vszCafCodeCategorie) +
                   ClassesDAO.Library.szRenvChaineSQL(strCafPrd.vszCafCodeCategorie) +
                   ClassesDAO.Library.szRenvChaineSQL(strCol.vszColCodeCollabo) +
                   ClassesDAO.Library.szRenvChaineSQL(strPrd.vszPrdCodeProduit) +
            //strPro.vszProLibelle
                   ClassesDAO.Library.szRenvChaineSQL(Strings.Mid(strPro.vszProLibelle, 1, 100)) +
            ClassesDAO.Library.szRenvNbreSQLDouble(strPro.vlfProNombre, Convert.ToInt32(2), true, true) +
                   ClassesDAO.Library.szRenvNbreSQLDouble(strPro.vlfProPrixVenteTotal,
                       ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true) +
                   ClassesDAO.Library.szRenvNbreSQLDouble(strPro.vlfProPrixRevientTotal,
                       ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true) +
                   ClassesDAO.Library.szRenvNbreSQLDouble(strPro.vlfProMontantTVA_FM,
                       ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProLigneNonFacturable) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProLigneFacturee) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProLigneAFacturerAnp) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProJustificatifFM) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProNonRevalorisable) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProRepriseAN) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProForfaitFD) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.viProForfaitActivite) +
                   //quantite
                   ClassesDAO.Library.szRenvNbreSQLDouble(strPro.vlfProQuantiteForfaitActivite, 2, true, true) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.vlProNoEnreg) +
                   ClassesDAO.Library.szRenvChaineSQL(strPro.vszProGuid) +
                   //gbTestLignesFacturees (=1) ou (=0)
                   ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(
                       gbTestLignesFacturees)) +
                   ClassesDAO.Library.szRenvChaineSQL(strPro.vszProLieu) +
                   ClassesDAO.Library.szRenvChaineSQL(strPro.vszProNomSite) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(strPro.vlProNoEnregProTP) +
                   ClassesDAO.Library.szRenvChaineSQL(strPro.vszProGuidRefTP, false);
        }
        /// <summary>
        /// Replaces every table field with a new instance, which discards values from a previous
        /// statement, and then runs the mission set's own Initialize on the new instance.
        /// </summary>
        public void Initialize()
        {
            strTablesMission = new StruTablesMission();
            strPro = new TableProduction();
            strCafPro = new TableCategorieFamille();
            strCafPrd = new TableCategorieFamille();
            strCol = new TableCollaborateurs();
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strTablesMission.Initialize();
        }
    }
}
