/*
 * Copies the members of in-memory table records into the current row of an ADODB Recordset, with
 * one method per table type. Each method takes the recordset and a record by ref and makes one
 * helper call on ClassesDAO.LibraryBdd per column, choosing the string, integer, double or
 * DateTime helper to match the member's type. The method bodies make no cursor, AddNew or Update
 * call of their own. The caller therefore opens the recordset on the matching table, positions it
 * on a new or existing row, calls the method, and then persists the row. The methods share no
 * state and need no particular call order.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensEnregTables01
    {
        #region ENREGISTREMENTS DES TABLES DE DONNEES LOCAL
	        #region Table TableTempImportMP100	
            /// <summary>
            /// Fills 51 columns of the temporary import row from strTimArg. Neither argument is
            /// reassigned, so the ref modifiers leave the caller's variables pointing where they
            /// did. Each column name appears once, so no later call overwrites an earlier one.
            /// Values pass through as stored: nothing here checks or converts an amount, date or
            /// key beyond what the helpers themselves do.
            /// </summary>
            public void RensEnregTableTempImportMP100(ref Recordset rcdArg, ref TableTempImportMP100 strTimArg)
            {
                // Every column name is a string literal that must match a field of the recordset
                // the caller opened. If the schema renames a column, the literal here must change
                // with it, or the helper is handed a name the recordset does not have.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timNoPoste", strTimArg.vszTimNoPoste);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCodeApplication", strTimArg.vszTimCodeApplication);
                // Members with a vl prefix go through the same integer helper as the vi members
                // further down, such as timComptabilisation, so both kinds land in integer
                // columns.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timNoEnreg", strTimArg.vlTimNoEnreg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timLibelleLigne", strTimArg.vszTimLibelleLigne);
                // Debit and credit are two separate double columns, and neither is cleared when
                // the other is set. A record holding debit 150.0 and credit 0.0 writes exactly
                // those two values.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "timMontantDebit", strTimArg.vlfTimMontantDebit);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "timMontantCredit", strTimArg.vlfTimMontantCredit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCompteAuxiliaire", strTimArg.vszTimCompteAuxiliaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCompteGeneral", strTimArg.vszTimCompteGeneral);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCompteAnalytique", strTimArg.vszTimCompteAnalytique);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timNumeroPiece", strTimArg.vszTimNumeroPiece);
                // timDatePiece and timDateEcheance are written independently of the later
                // timDateEcheanceNew. All three are stored in the same row, and none is compared
                // with another.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "timDatePiece", strTimArg.vTimDatePiece);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "timDateEcheance", strTimArg.vTimDateEcheance);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timMonnaie", strTimArg.vszTimMonnaie);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCodeJournal", strTimArg.vszTimCodeJournal);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCompteJournalTresorerie", strTimArg.vszTimCompteJournalTresorerie);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timReferencePiece", strTimArg.vszTimReferencePiece);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timReferenceTire", strTimArg.vszTimReferenceTire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timErreur", strTimArg.vszTimErreur);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timComptabilisation", strTimArg.viTimComptabilisation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timTransfertMP100", strTimArg.viTimTransfertMP100);
                // The row carries its invoice links twice: as integer keys here and on the next
                // line, and as the GUID strings timFacGuid and timFaeGuid a few lines below. Both
                // forms are copied as given, with no check that they name the same record, so
                // keeping each pair consistent is up to the caller.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timNoEnregFac", strTimArg.vlTimNoEnregFac);  
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timNoEnregFae", strTimArg.vlTimNoEnregFae);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timGrpNoEnregDos", strTimArg.vlTimGrpNoEnregDos);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timNumeroPieceNoEnregFac", strTimArg.vszTimNumeroPieceNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timFacGuid", strTimArg.vszTimFacGuid);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timFaeGuid", strTimArg.vszTimFaeGuid);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCodeDossier", strTimArg.vszTimCodeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timLibelleDossier", strTimArg.vszTimLibelleDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timModeReglement", strTimArg.vszTimModeReglement);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timEtatFacture", strTimArg.vszTimEtatFacture);
                // timFacVerrouillee is stored through the integer helper like the counters above,
                // so the column holds whatever integer the record carries.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timFacVerrouillee", strTimArg.viTimFacVerrouillee);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCodeGroupeFacturation", strTimArg.vszTimCodeGroupeFacturation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timCodeEntiteFacturation", strTimArg.vszTimCodeEntiteFacturation);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "timFacDateFacture", strTimArg.vTimFacDateFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timFactureANumeroter", strTimArg.viTimFactureANumeroter);
                // The start and end dates are written as two separate columns exactly as given.
                // Nothing here requires the start to precede the end.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "timExeDateDebutEntitePcdt", strTimArg.vTimExeDateDebutEntitePcdt);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "timExeDateFinEntitePcdt", strTimArg.vTimExeDateFinEntitePcdt);
                // The three Est columns are integers written one after another with no exclusivity
                // between them. A record that sets several of them at once stores all of them.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timEstCompteAuxiliaire", strTimArg.viTimEstCompteAuxiliaire);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timEstCompteClient", strTimArg.viTimEstCompteClient);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timEstCompteTVA", strTimArg.viTimEstCompteTVA);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "timMoisFacture", strTimArg.vTimMoisFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timGraImprFactureAlimenterTablesCalculeesNumerotation", strTimArg.viTimGraImprFactureAlimenterTablesCalculeesNumerotation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timGraImprFactureGenererFichierPDFNumerotation", strTimArg.viTimGraImprFactureGenererFichierPDFNumerotation);
                // The New columns for due date, SEPA type, label and amount sit beside the
                // original timDateEcheance rather than replacing it. After this call, the row
                // holds both the old and the new values.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "timDateEcheanceNew", strTimArg.vTimDateEcheanceNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timTypeSEPANew", strTimArg.vszTimTypeSEPANew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timLibelleEcheanceNew", strTimArg.vszTimLibelleEcheanceNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "timMontantEcheanceNew", strTimArg.vlfTimMontantEcheanceNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "timReferenceEcheanceSepa", strTimArg.vszTimReferenceEcheanceSepa);
                // These three echeance-related integers are copied as given.
                // timNombreEcheancesOfFacture is not compared with any count of echeance rows
                // elsewhere.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timExeSaisieMultiEcheance", strTimArg.viTimExeSaisieMultiEcheance);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timDatasFromEcheancierForCompta", strTimArg.viTimDatasFromEcheancierForCompta);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "timNombreEcheancesOfFacture", strTimArg.vlTimNombreEcheancesOfFacture);
            }
            #endregion

            #region Table TableLigneFactureImpr	
            /// <summary>
            /// Writes 15 columns of one printed invoice line from strLfiArg. Each call fills only
            /// the current row, so an invoice with several lines needs one positioned row and one
            /// call per line.
            /// </summary>
            public void RensEnregTableLigneFactureImpr(ref Recordset rcdArg, ref TableLigneFactureImpr strLfiArg)
            {
                // The owning invoice is recorded both by integer key and by GUID string, as
                // lfiNoEnregFac and lfiRefGuidFac. The lfiNoEnregCof and lfiRefGuidCof pair at the
                // end of the method follows the same pattern. Neither pair is cross-checked here.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "lfiNoEnregFac", strLfiArg.vlLfiNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "lfiRefGuidFac", strLfiArg.vszLfiRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "lfiAnnexe", strLfiArg.viLfiAnnexe);
                // The rank value is copied as given. Nothing here makes it unique among the lines
                // of the same invoice.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "lfiRang", strLfiArg.vlLfiRang);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "lfiSousTotal", strLfiArg.viLfiSousTotal);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "lfiSousTotalRegrptFOAC", strLfiArg.viLfiSousTotalRegrptFOAC);
                // Quantity, total and unit price are written independently. A record with
                // lfiNombre 3 and lfiPrixUnitaire 40.0 stores whatever lfiMontantTotal it holds;
                // the total is not recomputed here as 120.0.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "lfiNombre", strLfiArg.vlfLfiNombre);
        	    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "lfiMontantTotal", strLfiArg.vlfLfiMontantTotal);
                // The foreign-currency total is stored next to the main total. No exchange rate is
                // applied here, so the two columns relate only as the caller filled them.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "lfiMontantTotalEnDeviseEtrangere", strLfiArg.vlfLfiMontantTotalEnDeviseEtrangere);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "lfiPrixUnitaire", strLfiArg.vlfLfiPrixUnitaire);
                // The TVA rate is written as a double in whatever scale the record uses. This
                // method neither converts the value between percent and fraction nor checks it.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "lfiTauxTVA", strLfiArg.vlfLfiTauxTVA);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "lfiLibelleLigne", strLfiArg.vszLfiLibelleLigne);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "lfiLibelleRupture", strLfiArg.vszLfiLibelleRupture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "lfiNoEnregCof", strLfiArg.vlLfiNoEnregCof);
          	    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "lfiRefGuidCof", strLfiArg.vszLfiRefGuidCof);
             }
            #endregion

            #region Table TableFactureTVA	
            /// <summary>
            /// Writes the 7 columns of one TVA row for an invoice. The method does not group or sum
            /// amounts by rate; each call stores the single rate and amounts it is given.
            /// </summary>
            public void RensEnregTableFactureTVA(ref Recordset rcdArg, ref TableFactureTVA strFavArg)
            {
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "favNoEnregFac", strFavArg.vlFavNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "favRefGuidFac", strFavArg.vszFavRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "favTauxTVA", strFavArg.vlfFavTauxTVA);
                // HT and TVA amounts are stored as given. With favTauxTVA 20 and favMontantHT
                // 100.0, favMontantTVA is written as the record's value whether or not that value
                // is 20.0.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "favMontantHT", strFavArg.vlfFavMontantHT);
          	    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "favMontantTVA", strFavArg.vlfFavMontantTVA);
                // The foreign-currency HT and TVA amounts mirror the two columns above. They are
                // not derived from those columns here.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "favMontantHTEnDeviseEtrangere", strFavArg.vlfFavMontantHTEnDeviseEtrangere);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "favMontantTVAEnDeviseEtrangere", strFavArg.vlfFavMontantTVAEnDeviseEtrangere);
            }
            #endregion

            #region Table TableFactureImpr	
            /// <summary>
            /// Writes 31 columns of an invoice's print header from strFaiArg. The columns cover
            /// totals, down-payment amounts, bank details, postal address, client and company
            /// texts, amounts in words, and SEPA mandate data.
            /// </summary>
            public void RensEnregTableFactureImpr(ref Recordset rcdArg, ref TableFactureImpr strFaiArg)
            {
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "faiNoEnregFac", strFaiArg.vlFaiNoEnregFac);
        	    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiRefGuidFac", strFaiArg.vszFaiRefGuidFac);
                // HT, TVA and TTC totals are written independently. A record with HT 250.0 and TVA
                // 50.0 stores its own TTC value; that value is not recomputed here as 300.0.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faiMontantTotalHT", strFaiArg.vlfFaiMontantTotalHT);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faiMontantTotalTVA", strFaiArg.vlfFaiMontantTotalTVA);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faiMontantTotalTTC", strFaiArg.vlfFaiMontantTotalTTC);
                // faiMontantDu is a separate column from the TTC total and from the three
                // down-payment amounts that follow. It is not derived here as TTC minus the TTC
                // down payment.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faiMontantDu", strFaiArg.vlfFaiMontantDu);
          	    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faiMontantTVAAcompte", strFaiArg.vlfFaiMontantTVAAcompte);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faiMontantTTCAcompte", strFaiArg.vlfFaiMontantTTCAcompte);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faiMontantHTAcompte", strFaiArg.vlfFaiMontantHTAcompte);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiConditionReglement", strFaiArg.vszFaiConditionReglement);
                // faiMillesime goes through the string helper, so it is stored as text rather than
                // as a number.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiMillesime", strFaiArg.vszFaiMillesime);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiNomBanqueDossier", strFaiArg.vszFaiNomBanqueDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiAdresseBanqueDossier", strFaiArg.vszFaiAdresseBanqueDossier);
                // The IBAN and RIB are stored as already formatted strings. Nothing here checks or
                // reformats them.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiIBANFormate", strFaiArg.vszFaiIBANFormate);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiRIBFormate", strFaiArg.vszFaiRIBFormate);  
                // The address occupies three free-text lines plus separate postcode, town and
                // country columns. Empty members are passed to the string helper like any other
                // value.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiAdresse1", strFaiArg.vszFaiAdresse1);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiAdresse2", strFaiArg.vszFaiAdresse2);
          	    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiAdresse3", strFaiArg.vszFaiAdresse3);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiCodePostal", strFaiArg.vszFaiCodePostal);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiVille", strFaiArg.vszFaiVille);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiLibellePays", strFaiArg.vszFaiLibellePays);  
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiRaisonSocialeDossier", strFaiArg.vszFaiRaisonSocialeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiActiviteClient", strFaiArg.vszFaiActiviteClient);
          	    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiNoTVAIntraClient", strFaiArg.vszFaiNoTVAIntraClient);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiModeTVA", strFaiArg.vszFaiModeTVA);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiLibelleSocieteCapitalEuros", strFaiArg.vszFaiLibelleSocieteCapitalEuros);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiEcheancier12Mois", strFaiArg.vszFaiEcheancier12Mois);
                // The amounts in words are stored text, not generated here from the numeric
                // totals. If the caller fills them from different values, the words and the
                // figures in the same row can disagree.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiTotalTTCLettre", strFaiArg.vszFaiTotalTTCLettre);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiMontantDuLettre", strFaiArg.vszFaiMontantDuLettre);  
                // The mandate reference is a string, and its signature date goes through the
                // DateTime helper. The two columns are not checked against each other.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faiRUMMandatSepa", strFaiArg.vszFaiRUMMandatSepa);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "faiDateSignatureMandatSepa", strFaiArg.vFaiDateSignatureMandatSepa);
            }
            #endregion

            #region Table TableFactureImprDevise	
            /// <summary>
            /// Writes 11 columns of the currency counterpart of the print header. It repeats the
            /// fai amount and amount-in-words columns under a fid prefix, without the bank, address
            /// or client columns. It is keyed by the same invoice number and GUID pair.
            /// </summary>
            public void RensEnregTableFactureImprDevise(ref Recordset rcdArg, ref TableFactureImprDevise strFidArg)
            {
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "fidNoEnregFac", strFidArg.vlFidNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fidRefGuidFac", strFidArg.vszFidRefGuidFac);
                // These totals are copied as given, just as in RensEnregTableFactureImpr. Nothing
                // here ties them to the matching fai row or applies a rate.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "fidMontantTotalHT", strFidArg.vlfFidMontantTotalHT);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "fidMontantTotalTVA", strFidArg.vlfFidMontantTotalTVA);
          	    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "fidMontantTotalTTC", strFidArg.vlfFidMontantTotalTTC);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "fidMontantDu", strFidArg.vlfFidMontantDu);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "fidMontantTVAAcompte", strFidArg.vlfFidMontantTVAAcompte);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "fidMontantTTCAcompte", strFidArg.vlfFidMontantTTCAcompte);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "fidMontantHTAcompte", strFidArg.vlfFidMontantHTAcompte);
                // The amounts in words are stored strings and are not regenerated here from
                // fidMontantTotalTTC or fidMontantDu.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fidTotalTTCLettre", strFidArg.vszFidTotalTTCLettre);
          	    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fidMontantDuLettre", strFidArg.vszFidMontantDuLettre);
            }
            #endregion

            #region Table TableFactureLibelleImpr	
            /// <summary>
            /// Writes the 7 columns of an invoice's text blocks. These are the title, label,
            /// comment, footer and general information, each stored as the string the record holds.
            /// </summary>
            public void RensEnregTableFactureLibelleImpr(ref Recordset rcdArg, ref TableFactureLibelleImpr strFliArg)
            {
                // The invoice is again identified by both integer key and GUID string, with no
                // check that the two agree.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "fliNoEnregFac", strFliArg.vlFliNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fliRefGuidFac", strFliArg.vszFliRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fliTitre", strFliArg.vszFliTitre);
             	ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fliLibelle", strFliArg.vszFliLibelle);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fliCommentaire", strFliArg.vszFliCommentaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fliPiedFacture", strFliArg.vszFliPiedFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fliInformationsGeneralesFacture", strFliArg.vszFliInformationsGeneralesFacture);
             }
            #endregion

            #region Table TablePeriodicite	
            /// <summary>
            /// Writes 15 columns of a periodicity row from strMbuArg. These are a code and label
            /// followed by integer columns.
            /// </summary>
            public void RensEnregTablePeriodicite(ref Recordset rcdArg, ref TablePeriodicite strMbuArg)
            {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mbuCodePeriodicite", strMbuArg.vszMbuCodePeriodicite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mbuLibellePeriodicite", strMbuArg.vszMbuLibellePeriodicite);
                // The six periodicity kinds, from Ponctuelle through Annuelle, are written as
                // independent integers. Nothing here ensures that only one is set, so a record
                // with two of them set stores both.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodicitePonctuelle", strMbuArg.viMbuPeriodicitePonctuelle);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteHebdomadaire", strMbuArg.viMbuPeriodiciteHebdomadaire);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteMensuelle", strMbuArg.viMbuPeriodiciteMensuelle);
          	    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteTrimestrielle", strMbuArg.viMbuPeriodiciteTrimestrielle);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteSemestrielle", strMbuArg.viMbuPeriodiciteSemestrielle);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteAnnuelle", strMbuArg.viMbuPeriodiciteAnnuelle);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteDefinieAutomatiquement", strMbuArg.viMbuPeriodiciteDefinieAutomatiquement);
                // The start and end of the calendar quarter are plain integers. No range or
                // ordering between them is enforced here.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteTrimestreCivilDebut", strMbuArg.viMbuPeriodiciteTrimestreCivilDebut);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPeriodiciteTrimestreCivilFin", strMbuArg.viMbuPeriodiciteTrimestreCivilFin);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuPlanFacturation", strMbuArg.viMbuPlanFacturation);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuBudgetsTemps", strMbuArg.viMbuBudgetsTemps);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuVerrouille", strMbuArg.viMbuVerrouille);
                // mbuDureePeriodiciteMois is copied as given rather than derived from the kind
                // columns. A record with Trimestrielle set still stores whatever duration it
                // holds, not necessarily 3.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mbuDureePeriodiciteMois", strMbuArg.vlMbuDureePeriodiciteMois);
            }
            #endregion

            #region Table TableProduits	
            /// <summary>
            /// Writes 29 columns of a product row from strPrdArg. These mix text codes, a TVA rate,
            /// account and analytic codes, integer switches and several GUID links.
            /// </summary>
            public void RensEnregTableProduits(ref Recordset rcdArg, ref TableProduits strPrdArg)
            {
                // The product code is written as given. This method does not check it for
                // uniqueness.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdCodeProduit", strPrdArg.vszPrdCodeProduit);
                // The product's links come in integer and GUID pairs. Caf is written here and on
                // the next line; Fam is split between prdNoEnregFam and prdRefGuidFam further
                // down. prdGuid, the last column, holds the row's own GUID. No pair is
                // cross-checked.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdNoEnregCaf", strPrdArg.vlPrdNoEnregCaf);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdRefGuidCaf", strPrdArg.vszPrdRefGuidCaf);
             	ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdLibelleProduit", strPrdArg.vszPrdLibelleProduit);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdNonFacturable", strPrdArg.viPrdNonFacturable);
                // The rate and prdFacturationSansTVA are stored independently. A product with that
                // switch set can still carry a non-zero prdTauxTva if the record holds one.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "prdTauxTva", strPrdArg.vlfPrdTauxTva);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdCompte", strPrdArg.vszPrdCompte);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdCodeSectionAnalytique", strPrdArg.vszPrdCodeSectionAnalytique);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdNoEnregFam", strPrdArg.vlPrdNoEnregFam);
                // The colour is stored as an integer through the same helper as the switches. This
                // method does not interpret it.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdCouleurProduit", strPrdArg.vlPrdCouleurProduit);
          	    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdFacturationSansTVA", strPrdArg.viPrdFacturationSansTVA);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdVerrou", strPrdArg.viPrdVerrou);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdTypeExterne", strPrdArg.viPrdTypeExterne);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdLettreDeMission", strPrdArg.viPrdLettreDeMission);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdArchiveInvisible", strPrdArg.viPrdArchiveInvisible);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdActiviteEspaceExpert", strPrdArg.viPrdActiviteEspaceExpert);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdEvenementEspaceExpert", strPrdArg.viPrdEvenementEspaceExpert);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdVerrouilleEspaceExpert", strPrdArg.viPrdVerrouilleEspaceExpert);
                // Each absence-reason column is a separate integer. The method enforces no
                // combination, so a record with both the full-day and half-day columns set stores
                // both.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdMotifAbsenceJourFerie", strPrdArg.viPrdMotifAbsenceJourFerie);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdMotifAbsenceCongePaye", strPrdArg.viPrdMotifAbsenceCongePaye);
          	    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdMotifAbsenceRTT", strPrdArg.viPrdMotifAbsenceRTT);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdMotifAbsence", strPrdArg.viPrdMotifAbsence);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdMotifAbsenceDemiJournee", strPrdArg.viPrdMotifAbsenceDemiJournee);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdMotifAbsenceJournee", strPrdArg.viPrdMotifAbsenceJournee);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdMotifAbsenceAfficherListe", strPrdArg.viPrdMotifAbsenceAfficherListe);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdCodePayeCoala", strPrdArg.vszPrdCodePayeCoala);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "prdFDAvecCompteAuxiliaire", strPrdArg.viPrdFDAvecCompteAuxiliaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdRefGuidFam", strPrdArg.vszPrdRefGuidFam);
          	    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "prdGuid", strPrdArg.vszPrdGuid);
            }
            #endregion
        #endregion
    }
}
