/*
 * Copies the values of four in-memory record types (TableDevisDateLM, TableModPlanFact,
 * TableModelesRegles and TableCollaborateurs) into the current row of an ADODB Recordset, one
 * column at a time. Each method reads its record argument through a local alias. It passes each
 * value, with the column name as a string literal, to the LibraryBdd setter for that value's kind:
 * string, integer, double or date-time. The methods contain no AddNew, Move or Update call of
 * their own, so the caller must put the recordset on the row to fill before calling.
 */
using ADODB;
using BillingDAO.Tables;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensEnregTables01
    {
        /// <summary>
        /// Fills the current row from strDdlArg. Neither ref parameter is reassigned and strDdlArg
        /// is only read, so the caller's record is unchanged afterwards. rcdArg is used only as the
        /// target of the setters.
        /// </summary>
        public void RensEnregTableDevisDateLM(ref ADODB.Recordset rcdArg, ref TableDevisDateLM strDdlArg)
        {
            {
                // The alias is only read from, so it makes no difference here whether
                // TableDevisDateLM is a value or a reference type. If a line ever assigns through
                // withBlock, that difference decides whether the caller sees the change.
                var withBlock = strDdlArg;
                // Column names are plain string literals matched against the recordset's fields at
                // run time. A mistyped name here, or a column renamed in the database, is not
                // caught by the compiler, so each literal must match a field the recordset
                // actually returns.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlLibelleDevisDateLM", withBlock.vszDdlLibelleDevisDateLM);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlNumeroDevisPiece", withBlock.vszDdlNumeroDevisPiece);
                // Each value goes to the setter for its kind. If a field's type changes in the
                // record type, the setter named on its line has to change with it.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNumeroDevisNombre", withBlock.vlDdlNumeroDevisNombre);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlCommentaire", withBlock.vszDdlCommentaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlCommentaireInvalidation", withBlock.vszDdlCommentaireInvalidation);
                // The five dates from ddlDateCreation to ddlDateExpiration are copied as they are.
                // This method makes no ordering check between them, so an expiration earlier than
                // the creation is stored without complaint.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateCreation", withBlock.vDdlDateCreation);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateValidation", withBlock.vDdlDateValidation);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateSignature", withBlock.vDdlDateSignature);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateInvalidation", withBlock.vDdlDateInvalidation);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateExpiration", withBlock.vDdlDateExpiration);
                // From here on, most links are written as a pair: a NoEnreg integer and a RefGuid
                // string. The two come from separate fields with no check that they name the same
                // record, so keeping each pair in step is up to the caller.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregColCreation", withBlock.vlDdlNoEnregColCreation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidColCreation", withBlock.vszDdlRefGuidColCreation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregColValidation", withBlock.vlDdlNoEnregColValidation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidColValidation", withBlock.vszDdlRefGuidColValidation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregColSignature", withBlock.vlDdlNoEnregColSignature);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidColSignature", withBlock.vszDdlRefGuidColSignature);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregColInvalidation", withBlock.vlDdlNoEnregColInvalidation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidColInvalidation", withBlock.vszDdlRefGuidColInvalidation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregDosEntite", withBlock.vlDdlNoEnregDosEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidDosEntite", withBlock.vszDdlRefGuidDosEntite);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregDosDossier", withBlock.vlDdlNoEnregDosDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidDosDossier", withBlock.vszDdlRefGuidDosDossier);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregCac", withBlock.vlDdlNoEnregCac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidCac", withBlock.vszDdlRefGuidCac);
                // The quote period and the exercise period bounds are copied unchanged; the method
                // does not compare a start with its end.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateDebutDevis", withBlock.vDdlDateDebutDevis);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateFinDevis", withBlock.vDdlDateFinDevis);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateDebutExercice", withBlock.vDdlDateDebutExercice);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "ddlDateFinExercice", withBlock.vDdlDateFinExercice);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlFacturationAuForfait", withBlock.viDdlFacturationAuForfait);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregMim", withBlock.vlDdlNoEnregMim);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidMim", withBlock.vszDdlRefGuidMim);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregMbu", withBlock.vlDdlNoEnregMbu);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidMbu", withBlock.vszDdlRefGuidMbu);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNbrePeriodicitePlanFacturation", withBlock.vlDdlNbrePeriodicitePlanFacturation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregCaf", withBlock.vlDdlNoEnregCaf);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidCaf", withBlock.vszDdlRefGuidCaf);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregPrdMetierNam", withBlock.vlDdlNoEnregPrdMetierNam);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidPrdMetierNam", withBlock.vszDdlRefGuidPrdMetierNam);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregPrdFiliereNam", withBlock.vlDdlNoEnregPrdFiliereNam);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidPrdFiliereNam", withBlock.vszDdlRefGuidPrdFiliereNam);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregPrdModeRegltNam", withBlock.vlDdlNoEnregPrdModeRegltNam);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidPrdModeRegltNam", withBlock.vszDdlRefGuidPrdModeRegltNam);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregPrdLogicielNam", withBlock.vlDdlNoEnregPrdLogicielNam);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidPrdLogicielNam", withBlock.vszDdlRefGuidPrdLogicielNam);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlLogicielComptabiliteDonneesRecuperables", withBlock.viDdlLogicielComptabiliteDonneesRecuperables);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "ddlNoEnregPrdActGenNam", withBlock.vlDdlNoEnregPrdActGenNam);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "ddlRefGuidPrdActGenNam", withBlock.vszDdlRefGuidPrdActGenNam);
                // From this line to the end of the method, every value goes through the double
                // setter. That includes ddlNombreSalaries, so this column receives the
                // floating-point value held in vlfDdlNombreSalaries.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlNombreSalaries", withBlock.vlfDdlNombreSalaries);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlChiffreAffaires", withBlock.vlfDdlChiffreAffaires);
                // The totals with and without remise, and the six remise columns after them, are
                // written independently. Nothing here derives one from another, so the caller must
                // already have computed them consistently.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlPrixVenteTotalHTAvecRemise", withBlock.vlfDdlPrixVenteTotalHTAvecRemise);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlPrixVenteTotalHTSansRemise", withBlock.vlfDdlPrixVenteTotalHTSansRemise);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlRemiseTotalHTCategorieRC", withBlock.vlfDdlRemiseTotalHTCategorieRC);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlRemiseTotalHTCategorieRF", withBlock.vlfDdlRemiseTotalHTCategorieRF);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlRemiseGlobaleHTCategorieRC", withBlock.vlfDdlRemiseGlobaleHTCategorieRC);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlRemiseGlobaleHTCategorieRF", withBlock.vlfDdlRemiseGlobaleHTCategorieRF);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlRemiseMissionHTCategorieRC", withBlock.vlfDdlRemiseMissionHTCategorieRC);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlRemiseMissionHTCategorieRF", withBlock.vlfDdlRemiseMissionHTCategorieRF);
                // This is the last column written. Any column of the row not named in this method
                // is left untouched by it.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "ddlPrixRevientTotalHTCategorieTP", withBlock.vlfDdlPrixRevientTotalHTCategorieTP);
            }
        }
        /// <summary>
        /// bRensCodeModeleArg decides only whether mofCodeModele is written; every other column in
        /// this method is written on every call.
        /// </summary>
        public void RensEnregTableModPlanFact(ref ADODB.Recordset rcdArg, ref TableModPlanFact strMofArg, bool bRensCodeModeleArg)
        {
            {
                var withBlock = strMofArg;
                // When the flag is false, the code column is skipped and the row keeps the code it
                // already holds. For example, passing false with a record whose vszMofCodeModele
                // is blank leaves the row's current code in place rather than replacing it.
                if (bRensCodeModeleArg == true) ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofCodeModele", withBlock.vszMofCodeModele);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofModeReglement", withBlock.vszMofModeReglement);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofDelaiReglement", withBlock.vlMofDelaiReglement);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofDateReglement", withBlock.vlMofDateReglement);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofDeCeMois", withBlock.viMofDeCeMois);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofEchJourDateFacture", withBlock.viMofEchJourDateFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofJourFacturation", withBlock.vlMofJourFacturation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofNombreEcheance", withBlock.vlMofNombreEcheance);
                // mofTypeEcheance and mofNbreJoursMoisSemEcheance come from separate fields, and
                // this method does not check the count against the type; mofNombreEcheance on the
                // line above is likewise stored as given.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofTypeEcheance", withBlock.vszMofTypeEcheance);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofNbreJoursMoisSemEcheance", withBlock.vlMofNbreJoursMoisSemEcheance);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofTitreFacture", withBlock.vszMofTitreFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofLibelleFacture", withBlock.vszMofLibelleFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofCommentaireFacture", withBlock.vszMofCommentaireFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofPiedFacture", withBlock.vszMofPiedFacture);
                // The budget settings that follow mix a string, a month count and two vi values,
                // each written through the setter for its own kind.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofTypeGestionBudgetMission", withBlock.vszMofTypeGestionBudgetMission);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofDureeBudgetMois", withBlock.vlMofDureeBudgetMois);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofBudgetPriseEnCompteCongesPayesAllMonth", withBlock.viMofBudgetPriseEnCompteCongesPayesAllMonth);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofBudgetRecondDecalerOneYear", withBlock.viMofBudgetRecondDecalerOneYear);
                // This value passes through the integer setter, so the record must already hold a
                // whole number of minutes. For example, 7.5 hours must be stored in
                // vlMofNombreMinutesTotalesBudgetRepartition as 450 before this call.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofNombreMinutesTotalesBudgetRepartition", withBlock.vlMofNombreMinutesTotalesBudgetRepartition);
                // The four RefFacActPrev columns are written one by one from their own fields.
                // Nothing here enforces how many of them are set.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofRefFacActPrevMission", withBlock.viMofRefFacActPrevMission);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofRefFacActPrevLettreMission", withBlock.viMofRefFacActPrevLettreMission);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofRefFacActPrevBudget", withBlock.viMofRefFacActPrevBudget);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofRefFacActPrevDevisLM", withBlock.viMofRefFacActPrevDevisLM);
                // Ends with another NoEnreg/RefGuid pair, copied independently like the others.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mofNoEnregPrdModeValorisation", withBlock.vlMofNoEnregPrdModeValorisation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mofRefGuidPrdModeValorisation", withBlock.vszMofRefGuidPrdModeValorisation);
            }
        }
        /// <summary>
        /// Fills one model-rule row from strModArg. Unlike RensEnregTableModPlanFact it takes no
        /// flag, so every column listed below is written on each call.
        /// </summary>
        public void RensEnregTableModelesRegles(ref ADODB.Recordset rcdArg, ref TableModelesRegles strModArg)
        {
            {
                var withBlock = strModArg;
                // The rule's owner is written as modNoEnregMof plus modRefGuidMof. The caller must
                // have set both to the owning model's identifiers, as nothing here looks them up.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "modNoEnregMof", withBlock.vlModNoEnregMof);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "modRefGuidMof", withBlock.vszModRefGuidMof);
                // modNumeroMois is stored through the integer setter exactly as held; no range
                // check on the month number is made in this method.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "modNumeroMois", withBlock.vlModNumeroMois);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "modNoEnregCaf", withBlock.vlModNoEnregCaf);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "modRefGuidCaf", withBlock.vszModRefGuidCaf);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "modLibelle", withBlock.vszModLibelle);
                // modPourcentage and modMontant are both written as doubles. There is no check
                // here that only one is set or that the two agree.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "modPourcentage", withBlock.vlfModPourcentage);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "modMontant", withBlock.vlfModMontant);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "modRegroupement", withBlock.vlModRegroupement);
                // modRang and modNumeroOrdre are stored as given. The method neither renumbers
                // rules nor checks for duplicate ranks or order numbers.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "modRang", withBlock.vlModRang);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "modNumeroOrdre", withBlock.vlModNumeroOrdre);
                // The four code and account strings that close the method are copied as given;
                // none is validated against another table here.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "modCodeStatistique", withBlock.vszModCodeStatistique);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "modCompte", withBlock.vszModCompte);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "modCodeSectionAnalytique", withBlock.vszModCodeSectionAnalytique);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "modCodeCommentaire", withBlock.vszModCodeCommentaire);
            }
        }
        /// <summary>
        /// Fills one collaborator row from strColArg. As in the other methods, whatever the record
        /// holds for each listed column, including blank or default values, is passed to the
        /// setters.
        /// </summary>
        public void RensEnregTableCollaborateurs(ref ADODB.Recordset rcdArg, ref TableCollaborateurs strColArg)
        {
            {
                var withBlock = strColArg;
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colCodeCollabo", withBlock.vszColCodeCollabo);
                // Three links follow as NoEnreg/RefGuid pairs: Dos, Prd and PrdSiteNam. Each pair
                // is copied without any cross-check between its two halves.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colNoEnregDos", withBlock.vlColNoEnregDos);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colRefGuidDos", withBlock.vszColRefGuidDos);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colNoEnregPrd", withBlock.vlColNoEnregPrd);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colRefGuidPrd", withBlock.vszColRefGuidPrd);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colNoEnregPrdSiteNam", withBlock.vlColNoEnregPrdSiteNam);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colRefGuidPrdSiteNam", withBlock.vszColRefGuidPrdSiteNam);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colNomCollabo", withBlock.vszColNomCollabo);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colPassWord", withBlock.vszColPassWord);
                // colDateVerrou is written on every call from vColDateVerrou through the date-time
                // setter. The method does not test or derive it.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "colDateVerrou", withBlock.vColDateVerrou);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colProfilCollaborateur", withBlock.vszColProfilCollaborateur);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colNumeroCollaborateur", withBlock.vszColNumeroCollaborateur);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "colAdresseEmail", withBlock.vszColAdresseEmail);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colEstBloque", withBlock.viColEstBloque);
                // The four grid colour settings are stored through the integer setter, so each
                // colour must already be a single int value in the record before this call.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colColorGridZoneEditableForListeWithClickDroit", withBlock.vlColColorGridZoneEditableForListeWithClickDroit);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colColorGridZoneWithClickDroitSeul", withBlock.vlColColorGridZoneWithClickDroitSeul);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colColorGridZoneEditableWithClickDroit", withBlock.vlColColorGridZoneEditableWithClickDroit);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colColorGridZoneEditableSeule", withBlock.vlColColorGridZoneEditableSeule);
                // This last column is a flag stored next to the four colour values above. The
                // method writes both the flag and the colours whatever the flag's value is, so
                // neither one overrides the other here.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "colColorsGridSetDefaultFromWindows", withBlock.viColColorsGridSetDefaultFromWindows);
            }
        }
    }
}
