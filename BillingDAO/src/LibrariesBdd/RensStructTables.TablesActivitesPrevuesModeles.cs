/*
 * Copies the current row of an ADODB recordset into one of four table objects, with one public
 * method per target: TableMissionsActivitesPrevues (mpi columns), TableLignesComptables (lig),
 * TableModPlanFact (mof) and TableModelesRegles (mod). Each method reads every column by its
 * literal name through a ClassesDAO.LibraryBdd helper that matches the target field's prefix. vsz
 * fields use vszNullValueDbADODB, vlf fields use vlfNullValueDbADODB, date fields use
 * vDateNullValueDbADODB, and both vl and vi fields use vlNullValueDbADODB. No method moves the
 * cursor, so the caller positions the recordset on a row first and advances it between calls. The
 * methods return nothing and write only into the object passed as the second argument.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System.Windows.Forms;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        #region METHODES LOCALES

        /// <summary>
        /// Renseigne une structure TableMissionsActivitesPrevues
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strMpiArg"></param>
        public void RensStruTableMissionsActivitesPrevues(ADODB.Recordset rcdArg, TableMissionsActivitesPrevues strMpiArg)
        {
           

            // Every field is taken from the column named in its string literal. If a column is
            // renamed or dropped in the query that opened rcdArg, the matching line here must
            // change with it.
            strMpiArg.vlMpiNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnreg");
            // Each linked record is read as a pair: a NoEnreg number column and a RefGuid column.
            // The pairs are Mis, Caf, Prd, Mbu, PrdModeValorisation, Col, PrdQualification and
            // PrdQualitatifNam. Both halves are copied side by side, so adding or removing a link
            // means editing two lines.
            strMpiArg.vlMpiNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregMis");
            strMpiArg.vszMpiRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidMis");
            strMpiArg.vlMpiNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregCaf");
            strMpiArg.vszMpiRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidCaf");
            strMpiArg.vlMpiNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregPrd");
            strMpiArg.vszMpiRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidPrd");
            strMpiArg.vlMpiNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregMbu");
            strMpiArg.vszMpiRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidMbu");
            strMpiArg.vlMpiNoEnregPrdModeValorisation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregPrdModeValorisation");
            strMpiArg.vszMpiRefGuidPrdModeValorisation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidPrdModeValorisation");
            strMpiArg.vlMpiNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregCol");
            strMpiArg.vszMpiRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidCol");
            strMpiArg.vlMpiNoEnregPrdQualification = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregPrdQualification");
            strMpiArg.vszMpiRefGuidPrdQualification = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidPrdQualification");
            strMpiArg.vlMpiNoEnregPrdQualitatifNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregPrdQualitatifNam");
            strMpiArg.vszMpiRefGuidPrdQualitatifNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiRefGuidPrdQualitatifNam");
            // mpiNombreMinutes and mpiQuantieme go through the vl helper. The quantity and the two
            // totals that follow go through the vlf helper, so the target field's prefix decides
            // which helper a new column needs.
            strMpiArg.vlMpiNombreMinutes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNombreMinutes");
            strMpiArg.vlMpiQuantieme = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiQuantieme");
            strMpiArg.vlfMpiNombre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "mpiNombre");
            strMpiArg.vlfMpiPrixRevientTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "mpiPrixRevientTotal");
            strMpiArg.vlfMpiPrixVenteTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "mpiPrixVenteTotal");
            // These five vi fields are filled by vlNullValueDbADODB, the same helper as the vl
            // fields; no separate helper is called for vi fields anywhere in this file.
            strMpiArg.viMpiFaitParCabinetEtablissement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiFaitParCabinetEtablissement");
            strMpiArg.viMpiFaitParCabinetControle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiFaitParCabinetControle");
            strMpiArg.viMpiFaitParClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiFaitParClient");
            strMpiArg.viMpiPrestationDevisNonValorisable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiPrestationDevisNonValorisable");
            strMpiArg.viMpiPrestationDevisNonFacturable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiPrestationDevisNonFacturable");
            strMpiArg.vszMpiTypeGestionBudgetMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiTypeGestionBudgetMission");
            // The TP link follows the NoEnreg/GUID pairing, but its GUID column is spelled
            // mpiGuidRefTP rather than in the RefGuid order used above. The literal must match the
            // column exactly as the database names it.
            strMpiArg.vlMpiNoEnregMpiTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiNoEnregMpiTP");
            strMpiArg.vszMpiGuidRefTP = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiGuidRefTP");
            // Each forfait flag is read as a vi field, and its quantity comes from a separate vlf
            // column. Nothing here relates the two, so any check that a quantity goes with its
            // flag happens elsewhere.
            strMpiArg.viMpiForfaitActivite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiForfaitActivite");
            strMpiArg.vlfMpiQuantiteForfaitActivite = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "mpiQuantiteForfaitActivite");
            strMpiArg.viMpiForfaitFD = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mpiForfaitFD");
            strMpiArg.vlfMpiNombreFacturesNam = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "mpiNombreFacturesNam");
            strMpiArg.vlfMpiNombreEcrituresNam = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "mpiNombreEcrituresNam");
            // The timestamp is the only mpi column read with the date helper. The record's own
            // GUID is read last, apart from the RefGuid columns that point at other records.
            strMpiArg.vMpiTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "mpiTimeStamp");
            strMpiArg.vszMpiGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mpiGuid");
        }

        /// <summary>
        /// Renseigne une structure TableLignesComptables
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strLigArg"></param>
        public void RensStruTableLignesComptables(ADODB.Recordset rcdArg, TableLignesComptables strLigArg)
        {
            // Fills a TableLignesComptables from the current row in the same field-per-column way.
            // Its only link pair is the Jou one, ligNoEnregJou with ligRefGuidJou.
            strLigArg.vlLigNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ligNoEnreg");
            strLigArg.vlLigNoEnregJou = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ligNoEnregJou");
            strLigArg.vszLigRefGuidJou = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligRefGuidJou");
            strLigArg.vlLigNumeroLigne = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ligNumeroLigne");
            strLigArg.vszLigMonnaie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligMonnaie");
            // Four lig columns go through the date helper: ligDate, ligDateCoala,
            // ligDateRapprochement and ligDateEcheance. Each one is read independently of the
            // others.
            strLigArg.vLigDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ligDate");
            strLigArg.vLigDateCoala = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ligDateCoala");
            strLigArg.vszLigCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligCompte");
            strLigArg.vszLigCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligCodeSectionAnalytique");
            strLigArg.vszLigLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligLibelle");
            // Debit and credit are read as two separate vlf columns. This method computes no
            // balance or sign from them and passes both values on as stored.
            strLigArg.vlfLigDebit = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ligDebit");
            strLigArg.vlfLigCredit = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ligCredit");
            strLigArg.vszLigLettrage = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligLettrage");
            strLigArg.vszLigCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligCommentaire");
            // The rapprochement flag and the rapprochement date are separate columns. Both are
            // copied as read, and no check is made that a flagged line carries a date.
            strLigArg.viLigEstRapprochee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ligEstRapprochee");
            strLigArg.vLigDateRapprochement = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ligDateRapprochement");
            strLigArg.vszLigPiece = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligPiece");
            strLigArg.viLigEstVerrouille = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ligEstVerrouille");
            strLigArg.viLigPasRelancer = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ligPasRelancer");
            strLigArg.vszLigOrigineLigne = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligOrigineLigne");
            strLigArg.vLigDateEcheance = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ligDateEcheance");
            strLigArg.vszLigModeReglement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ligModeReglement");
        }

        /// <summary>
        /// Renseigne une structure TableModPlanFact
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strMofArg"></param>
        public void RensStruTableModPlanFact(ADODB.Recordset rcdArg, TableModPlanFact strMofArg)
        {
            // Fills a TableModPlanFact from the current row. It holds one link pair, the
            // PrdModeValorisation pair near the end, which mirrors the same pair in the mpi
            // method.
            strMofArg.vlMofNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofNoEnreg");
            strMofArg.vszMofCodeModele = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofCodeModele");
            strMofArg.vszMofModeReglement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofModeReglement");
            strMofArg.vlMofDelaiReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofDelaiReglement");
            // mofDateReglement goes through the vl helper into a vl field, not through the date
            // helper used for mofTimeStamp. A change to its column type would have to change the
            // helper and the field together.
            strMofArg.vlMofDateReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofDateReglement");
            strMofArg.viMofDeCeMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofDeCeMois");
            strMofArg.viMofEchJourDateFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofEchJourDateFacture");
            strMofArg.vlMofJourFacturation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofJourFacturation");
            strMofArg.vlMofNombreEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofNombreEcheance");
            strMofArg.vszMofTypeEcheance = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofTypeEcheance");
            strMofArg.vlMofNbreJoursMoisSemEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofNbreJoursMoisSemEcheance");
            strMofArg.vszMofTitreFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofTitreFacture");
            strMofArg.vszMofLibelleFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofLibelleFacture");
            strMofArg.vszMofCommentaireFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofCommentaireFacture");
            strMofArg.vszMofPiedFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofPiedFacture");
            strMofArg.vszMofTypeGestionBudgetMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofTypeGestionBudgetMission");
            strMofArg.vlMofDureeBudgetMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofDureeBudgetMois");
            // The vi fields from here through mofRefFacActPrevDevisLM are all filled by the vl
            // helper, the same way the vi fields are in the mpi method.
            strMofArg.viMofBudgetPriseEnCompteCongesPayesAllMonth = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofBudgetPriseEnCompteCongesPayesAllMonth");
            strMofArg.viMofBudgetRecondDecalerOneYear = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofBudgetRecondDecalerOneYear");
            // mofNombreMinutesTotalesBudgetRepartition is copied as a plain vl value. No total or
            // split is computed from it in this method.
            strMofArg.vlMofNombreMinutesTotalesBudgetRepartition = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofNombreMinutesTotalesBudgetRepartition");
            strMofArg.viMofRefFacActPrevMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofRefFacActPrevMission");
            strMofArg.viMofRefFacActPrevLettreMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofRefFacActPrevLettreMission");
            strMofArg.viMofRefFacActPrevBudget = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofRefFacActPrevBudget");
            strMofArg.viMofRefFacActPrevDevisLM = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofRefFacActPrevDevisLM");
            strMofArg.vlMofNoEnregPrdModeValorisation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mofNoEnregPrdModeValorisation");
            strMofArg.vszMofRefGuidPrdModeValorisation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofRefGuidPrdModeValorisation");
            strMofArg.vMofTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "mofTimeStamp");
            strMofArg.vszMofGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mofGuid");
        }

        /// <summary>
        /// Renseigne une structure TableModelesRegles
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strModArg"></param>
        public void RensStruTableModelesRegles(ADODB.Recordset rcdArg, TableModelesRegles strModArg)
        {
            // Fills a TableModelesRegles from the current row. Its Mof suffix pair matches the mof
            // prefix of the columns read in RensStruTableModPlanFact, and its Caf pair matches the
            // mpi method's.
            strModArg.vlModNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "modNoEnreg");
            strModArg.vlModNoEnregMof = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "modNoEnregMof");
            strModArg.vszModRefGuidMof = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modRefGuidMof");
            strModArg.vlModNumeroMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "modNumeroMois");
            strModArg.vlModNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "modNoEnregCaf");
            strModArg.vszModRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modRefGuidCaf");
            strModArg.vszModLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modLibelle");
            // Both modPourcentage and modMontant are copied as stored. Neither is derived from the
            // other here, and both are read even when only one would be set.
            strModArg.vlfModPourcentage = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "modPourcentage");
            strModArg.vlfModMontant = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "modMontant");
            strModArg.vlModRegroupement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "modRegroupement");
            strModArg.vlModRang = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "modRang");
            strModArg.vlModNumeroOrdre = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "modNumeroOrdre");
            strModArg.vszModCodeStatistique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modCodeStatistique");
            strModArg.vszModCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modCompte");
            strModArg.vszModCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modCodeSectionAnalytique");
            strModArg.vszModCodeCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modCodeCommentaire");
            // As in the other methods, the timestamp and GUID are read after the business columns.
            // Like every line above, they reflect only the row the recordset is on at the time of
            // the call.
            strModArg.vModTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "modTimeStamp");
            strModArg.vszModGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "modGuid");
        }


        #endregion METHODES LOCALES
    }
}
